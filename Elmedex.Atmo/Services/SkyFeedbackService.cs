/*
 * Extends the base feedback service with extra survey parameters: the country preference, the app
 * version name, and one Base64 value that packs the current culture name together with the
 * context's party id. GetAdditionalParams starts from whatever the base class returns and copies
 * it into a new dictionary before adding keys. The base dictionary is therefore left unchanged,
 * and these keys overwrite any base entries with the same names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elmedex.ConEx.Domain;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Qualtrics.Configuration;
using Elmedex.ConEx.Services.Qualtrics.Services;

namespace Elmedex.Atmo.Services
{
    public class SkyFeedbackService : QualtricsFeedbackService
    {
        private const string PartyIdKey = "partyId";
        private const string CultureKey = "selectedCulture";
        private const string EncodedParametersKey = "q";
        private const string CountryKey = "country";
        private const string VersionKey = "v";

        private readonly BaseContext _context;
        private readonly ICultureService _cultureService;
        private readonly IAppInfoService _appInfoService;

        public SkyFeedbackService(QualtricsConfig config,
            IExternalNavigator externalNavigator,
            BaseContext context,
            ICultureService cultureService,
            IAppInfoService appInfoService)
            : base(config, externalNavigator)
        {
            _context = context;
            _cultureService = cultureService;
            _appInfoService = appInfoService;
        }

        protected override IDictionary<string, object> GetAdditionalParams()
        {
            var parameters = AddObfuscatedParameters(base.GetAdditionalParams());
            parameters[CountryKey] = GetCountry();
            parameters[VersionKey] = _appInfoService.VersionName;

            return parameters;
        }

        /// <summary>
        /// Joins the culture and party id with a pipe and Base64-encodes the UTF-8 bytes under key
        /// "q"; for example, culture "en-GB" and party id 42 give the text "en-GB|42" before
        /// encoding.
        /// </summary>
        private IDictionary<string, object> AddObfuscatedParameters(IDictionary<string, object> existingParams)
        {
            var result = new Dictionary<string, object>(existingParams);

            var parameterValue = GetCurrentCulture() + "|" + _context.PartyId;
            var base64Value = Convert.ToBase64String(Encoding.UTF8.GetBytes(parameterValue));
            result[EncodedParametersKey] = base64Value;

            return result;
        }

        /// <summary>
        /// Puts the same two values under separate keys without encoding, again on a copy of the
        /// given dictionary.
        /// </summary>
        private IDictionary<string, object> AddPlaintextParams(IDictionary<string, object> existingParams)
        {
            var result = new Dictionary<string, object>(existingParams);
            result[CultureKey] = GetCurrentCulture();
            result[PartyIdKey] = _context.PartyId;

            return result;
        }

        private string GetCurrentCulture()
        {
            // Uses the culture's Name, such as "en-GB", rather than its display name.
            return _cultureService.GetCulturePreference().Name;
        }

        private string GetCountry()
        {
            return _cultureService.GetCountryPreference();
        }
    }
}
