/*
 * Reports a user's acceptance or refusal of the terms and conditions or the privacy policy to the
 * cloud gateway. Both public methods turn the bool into a consent word and pass a fixed title and
 * version to one shared sender. The sender builds a request with country, locale, device model,
 * app name and version, local time zone and the current UTC time as an epoch timestamp. The result
 * is the gateway response's Success flag, and nothing is kept locally, so a false result or a
 * thrown call leaves no record here.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models;
using Elmedex.ConEx.Services.ApiGateway;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Culture;

namespace Elmedex.Atmo.Services.Persistence
{
    public class CloudAgreementService : ICloudAgreementService
    {
        private const string ThingType = "sky";
        private const string TermsAndConditionsTitle = "Terms and Conditions";
        private const string PrivacyPolicyTitle = "Privacy Policy";
        private const string Accepted = "accepted";
        private const string Declined = "declined";

        private readonly IApiGatewayService _gatewayService;
        private readonly IAppInfoService _appInfoService;
        private readonly ICultureService _cultureService;
        private readonly IDeviceInfoService _deviceInfoService;
        
        public CloudAgreementService(IApiGatewayService gatewayService, IAppInfoService appInfoService, ICultureService cultureService, IDeviceInfoService deviceInfoService)
        {
            _gatewayService = gatewayService;
            _appInfoService = appInfoService;
            _cultureService = cultureService;
            _deviceInfoService = deviceInfoService;
        }
        
        public async Task<bool> RecordTermsAndConditionsAgreementAsync(bool accepted, CancellationToken cancellationToken = default(CancellationToken))
        {
            // True maps to "accepted" and false to "declined"; the gateway receives the word, not
            // the bool.
            var isAccepted = accepted ? Accepted : Declined;
            return await SendAgreementAsync(
                TermsAndConditionsTitle, 
                GetTermsAndConditionsVersion(),
                isAccepted,
                cancellationToken
                );
        }

        public async Task<bool> RecordPrivacyPolicyAgreementAsync(bool accepted, CancellationToken cancellationToken = default(CancellationToken))
        {
            var isAccepted = accepted ? Accepted : Declined;
            return await SendAgreementAsync(
                PrivacyPolicyTitle, 
                GetPrivacyPolicyVersion(),
                isAccepted,
                cancellationToken
                );
        }

        private async Task<bool> SendAgreementAsync(string agreementTitle, string agreementVersion, string typeOfConsent, CancellationToken cancellationToken = default(CancellationToken))
        {
            // ConsentChangeTime is taken while the request is built, so it records when this call
            // runs, not any earlier moment the caller observed.
            var url = PostUserAgreement.BuildUrl();
            var request = new PostUserAgreement.Request()
            {
                ThingType = ThingType,
                AgreementTitle = agreementTitle,
                Country = _cultureService.GetCountryPreference(),
                DeviceId = GetDeviceId(),
                Locale = _cultureService.GetCulturePreference().CultureInfo.ToString(),
                MobileAppName = GetApplicationNameAndVersion(),
                Timezone = GetTimezone(),
                TypeOfConsent = typeOfConsent,
                VersionOfAgreemment = agreementVersion,
                ConsentChangeTime = DateTime.UtcNow.ToEpochTimestamp(),
            };

            // Any exception thrown by PostAsync is not caught here and reaches the caller.
            var response = await _gatewayService.PostAsync<PostUserAgreement.Response>(url, request, cancellationToken);
            return response.Success;
        }
        
        /// <summary>
        /// The device model is sent as DeviceId, so devices of the same model report the same
        /// value.
        /// </summary>
        private string GetDeviceId()
        {
            return _deviceInfoService.GetModel();
        }

        private string GetApplicationNameAndVersion()
        {
            // Example: VersionName "2.1" and VersionBuild "45" give "Atmosphere Connect v2.1
            // (45)".
            return "Atmosphere Connect v" + _appInfoService.VersionName + " (" + _appInfoService.VersionBuild + ")";
        }

        private string GetTimezone()
        {
            // StandardName is the zone's standard-time name even while daylight saving time is in
            // effect, unlike the DisplayName sent by the scheduling service.
            return TimeZoneInfo.Local.StandardName;
        }

        /// <summary>
        /// Both agreement versions are fixed at "v1" and sent as VersionOfAgreemment, so a new
        /// document version needs a change in these methods.
        /// </summary>
        private string GetTermsAndConditionsVersion()
        {
            return "v1";
        }

        private string GetPrivacyPolicyVersion()
        {
            return "v1";
        }
    }
}
