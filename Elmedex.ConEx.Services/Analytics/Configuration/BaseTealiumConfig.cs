using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Analytics.Configuration
{
    /// <summary>
    /// 	Base configuration for Tealium initialization. Implementers
    /// 	must inherit and register this configuration within their application
    /// 	code (platform-specific code) for initialization.
    /// </summary>
    public abstract class BaseTealiumConfig : Config
    {
        private readonly IDictionary<string, object> _values;

        public abstract string Account { get; }
        public abstract string Profile { get; }
        public abstract string Environment { get; }

        public override IDictionary<string, object> Values { get { return _values; } }

        public BaseTealiumConfig()
        {
            _values = new Dictionary<string, object>()
            {
                {nameof(Account), Account },
                {nameof(Profile),  Profile },
                {nameof(Environment), Environment }
            };
        }
    }
}
