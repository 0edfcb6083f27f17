/*
 * Base for sync settings; it publishes the derived class's DatasetNames under the key
 * "DatasetNames" in Values.
 */
using System.Collections.Generic;

using Elmedex.ConEx.Services.Analytics.Configuration;

namespace Elmedex.ConEx.Services.Synchronization.Configuration
{
    public abstract class SyncConfig : Config
    {
        private readonly IDictionary<string, object> _values;
        public override IDictionary<string, object> Values { get { return _values; } }

        public SyncConfig()
        {
            // The abstract getter runs inside the base constructor, before any derived constructor
            // body, and its result is captured only once.
            _values = new Dictionary<string, object>{ { nameof(DatasetNames), DatasetNames } };
        }

        public abstract string[] DatasetNames { get; }
    }
}
