/*
 * Base for HockeyApp settings: subclasses give the AppId, which is exposed under the key "AppId"
 * in Values.
 */
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Analytics.Configuration
{
    /// <summary>
    /// 	Provides the HockeyApp key for authenticating against the HockeyAppConfig SDK.
    /// </summary>
    public abstract class HockeyAppConfig : Config
    {
        private readonly IDictionary<string, object> _values;

        public abstract string AppId { get; }

        public HockeyAppConfig()
        {
            // AppId is read once, inside the base constructor. An override that depends on state
            // set in the derived constructor body would store null.
            _values = new Dictionary<string, object>()
            {
                {nameof(AppId), AppId}
            };
        }

        public override IDictionary<string, object> Values
        {
            get
            {
                return _values;
            }
        }
    }
}
