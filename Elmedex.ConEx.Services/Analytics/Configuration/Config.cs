using System.Collections;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Analytics.Configuration
{
    /// <summary>
    /// 	Base configuration object for all analytic injections.
    /// </summary>
    public abstract class Config
    {
        /// <summary>
        /// 	Backing dictionary that holds all configurations. This
        /// 	dictionary can be utilized when resolving dependencies.
        /// </summary>
        public abstract IDictionary<string, object> Values { get; }
    }
}
