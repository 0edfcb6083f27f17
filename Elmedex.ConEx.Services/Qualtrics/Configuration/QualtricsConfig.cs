/*
 * Gathers five survey settings supplied by concrete subclasses into the dictionary returned by
 * Values.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Services.Analytics.Configuration;

namespace Elmedex.ConEx.Services.Qualtrics.Configuration
{
    //https://www.qualtrics.com/support/website-app-feedback/product-update-history/product-updates-in-2018/#QualtricsJavaScript
    public abstract class QualtricsConfig : Config
    {
        readonly IDictionary<string, object> _values;
        
        public QualtricsConfig()
        {
            // The abstract getters are read once here, in the base constructor before any subclass
            // constructor body runs, so overrides must not depend on subclass fields, and later
            // changes to their results never reach Values.
            _values = new Dictionary<string, object>
                    {
                        {"BrandId", BrandId},
                        {"ZoneId", ZoneId},
                        {"ProjectId", ProjectId},
                        {"InterceptId", InterceptId},
                        {"SurveyUrl", SurveyUrl}
                    };
        }
        public abstract string BrandId { get; }

        public abstract string ZoneId { get; }

        public abstract string ProjectId { get; }

        public abstract string InterceptId { get; } 

        public abstract string SurveyUrl { get; }

        public override IDictionary<string,object> Values
        {
            get
            {
                return _values;
            }
        }
    }

}
