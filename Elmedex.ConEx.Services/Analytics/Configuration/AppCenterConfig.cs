/*
 * Base for App Center settings: subclasses give the app secret and the crash-sending flag, and the
 * base exposes them as a name-to-value dictionary.
 */
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Analytics.Configuration
{
    public abstract class AppCenterConfig : Config
    {
        private readonly IDictionary<string, object> _values;

        public abstract string AppSecret { get; }
        public abstract bool SendCrashesAutomatically { get; }
        public AppCenterConfig()
        {
            // The abstract getters run in the base constructor, before the body of a derived
            // constructor runs. Values set there would be stored as defaults, so overrides must
            // return constants or field-initialised values.
            _values = new Dictionary<string, object>
            {
                {nameof(AppSecret), AppSecret},
                {nameof(SendCrashesAutomatically), SendCrashesAutomatically}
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
