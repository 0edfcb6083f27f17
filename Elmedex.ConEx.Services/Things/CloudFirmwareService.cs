/*
 * Reads firmware release data from the cloud through the API gateway and downloads firmware images
 * directly over HTTP. Each lookup builds its path with the matching request type's BuildUrl and
 * GETs that type's Response through the gateway. CalculateRecipeVersionAsync builds on the
 * detailed release query and picks the release that matches the given hardware and firmware
 * versions completely.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Firmware;
using Elmedex.ConEx.Services.ApiGateway;

namespace Elmedex.ConEx.Services.Things
{
    public class CloudFirmwareService : ICloudFirmwareService
    {
        IApiGatewayService _gatewayService;

        public CloudFirmwareService
        (
            IApiGatewayService gatewayService
        )
        {
            _gatewayService = gatewayService;
        }

        public async Task<IEnumerable<FirmwareRelease>> GetFirmwareReleasesAsync(string thingType, string hardwareVersion, string cohort = null)
        {
            var path = GetFirmwareReleases.BuildUrl(thingType, hardwareVersion, cohort);

            // The response object itself is returned as the sequence of releases.
            return await _gatewayService.GetAsync<GetFirmwareReleases.Response>(path);
        }

        public async Task<IEnumerable<FirmwareRelease>> GetFirmwareReleasesAsync(string thingType, string hardwareVersion, string appFirmwareVersion, string radioFirmwareVersion, string cohort = null)
        {
            var path = GetFirmwareReleases.BuildUrl(thingType, hardwareVersion, appFirmwareVersion, radioFirmwareVersion, cohort);

            // Same as above, but the app and radio firmware versions are part of the query too.
            return await _gatewayService.GetAsync<GetFirmwareReleases.Response>(path);
        }

        public async Task<FirmwareReleaseNotes> GetFirmwareReleaseNotesAsync(string thingType, long releaseId)
        {
            var path = GetFirmwareReleaseNotes.BuildUrl(thingType, releaseId);

            return await _gatewayService.GetAsync<GetFirmwareReleaseNotes.Response>(path);
        }

        public async Task<IEnumerable<FirmwareReleaseFile>> GetFirmwareReleaseFilesAsync(string thingType, long releaseId, bool includeUrl = false)
        {
            var path = GetFirmwareReleaseMetadata.BuildUrl(thingType, releaseId, includeUrl);

            var ret = await _gatewayService.GetAsync<GetFirmwareReleaseMetadata.Response>(path);
            // Only the file list is passed on; a null response yields null rather than an empty
            // list.
            return ret?.Files;
        }

        public async Task<string> CalculateRecipeVersionAsync(string hardwareVersion, string appFirmwareVersion, string radioFirmwareVersion, string cohort = null)
        {
            // Queries releases for the fixed thing type "sky" and returns the FirmwareVersion of
            // the first one at 100 percent match or above, or null if none; e.g. releases at 80
            // and 100 percent give the second one's version.
            return (await GetFirmwareReleasesAsync("sky", hardwareVersion, appFirmwareVersion, radioFirmwareVersion, cohort)).Where(x=>x.VersionMatchPercentage>=100).FirstOrDefault()?.FirmwareVersion;
        }


        /// <summary>
        /// Uses its own client, created and disposed per call, and returns the response body
        /// decoded as text.
        /// </summary>
        public async Task<string> DownloadFirmwareImageAsync(string url)
        {
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }

        }

        /// <summary>
        /// Same download, but the body is returned as raw bytes with no text decoding.
        /// </summary>
        public async Task<byte[]> DownloadFirmwareImageBytesAsync(string url)
        {
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsByteArrayAsync();
            }

        }

    }
}
