using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Qualtrics.Configuration;
using System.Collections.Generic;
using System.Text;
using Elmedex.ConEx.Services.Navigation;

namespace Elmedex.ConEx.Services.Qualtrics.Services
{
    /// <summary>
    /// Qualtrics implementation of the feedback service
    /// </summary>
    public class QualtricsFeedbackService : IFeedbackService
    {
        private readonly QualtricsConfig _config;
        private readonly IExternalNavigator _externalNavigator;

        public QualtricsFeedbackService(QualtricsConfig config, IExternalNavigator externalNavigator)
        {
            _config = config;
            _externalNavigator = externalNavigator;
        }

        /// <summary>
        /// Display the survey.  If no survey url is configured this
        /// will have no effect.
        /// </summary>
        public void DisplaySurvey()
        {
            string surveyUrl = _config.SurveyUrl;
            // get additional parameters and append them to the survey if present
            IDictionary<string, object> additionalParams = GetAdditionalParams();
            if (additionalParams != null)
            {
                surveyUrl =  AppendParams(surveyUrl, additionalParams);
            }

            if (!string.IsNullOrWhiteSpace(surveyUrl))
            {
                _externalNavigator.NavigateToUrl(surveyUrl);
            }
        }

        /// <summary>
        /// <para>
        /// Additional parameters to embed in the Qualtrics Survey.
        /// The key is the name of the embedded data and the value
        /// is a string, number, or boolean
        /// </para>
        /// <para>
        /// Example: { "Age", 25}, {"MemberType", "Associate" }, {"LoggedIn", true }
        /// </para>
        /// </summary>
        /// The default implementation returns an empty dictionary
        /// <returns></returns>
        protected virtual IDictionary<string, object> GetAdditionalParams()
        {
            return new Dictionary<string,object>();
        }
        /// <summary>
        /// Method to append parameters to the survey Url
        /// </summary>
        /// <param name="url">The url to append to</param>
        /// <param name="additionalParams">Additional parameters to add</param>
        /// <returns>The appended url</returns>
        protected virtual string AppendParams(string url, IDictionary<string, object> additionalParams)
        {
            if (additionalParams == null || string.IsNullOrWhiteSpace(url))
                return url;
            
            StringBuilder builder = new StringBuilder(url);
            var uriBuilder = new System.UriBuilder(url);
            var separator = string.IsNullOrEmpty(uriBuilder.Query) ? "?" : "&";
            // add all parameters - key=value
            foreach (var kvp in additionalParams)
            {
                builder.Append(separator).Append(string.Format("{0}={1}",System.Uri.EscapeDataString(kvp.Key), System.Uri.EscapeDataString(System.Convert.ToString(kvp.Value))));
                // change the separator
                separator = "&";
            }
            return builder.ToString();
        }
    }

}
