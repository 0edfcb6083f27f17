/*
 * Contract for cloud firmware lookups keyed by thing type and hardware version, with an optional
 * cohort. Release queries return objects whose release IDs are passed as a long to the notes and
 * files queries. The two download methods take a URL string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Models.Firmware;

namespace Elmedex.ConEx.Services.Things
{
    public interface ICloudFirmwareService
    {
        Task<IEnumerable<FirmwareRelease>> GetFirmwareReleasesAsync(
            string thingType,
            string hardwareVersion,
            string cohort = null);

        /// <summary>
        /// This overload also passes the app and radio firmware versions, and the cohort still
        /// defaults to null.
        /// </summary>
        Task<IEnumerable<FirmwareRelease>> GetFirmwareReleasesAsync(
            string thingType,
            string hardwareVersion,
            string appFirmwareVersion,
            string radioFirmwareVersion,
            string cohort = null);

        Task<FirmwareReleaseNotes> GetFirmwareReleaseNotesAsync(
            string thingType,
            long releaseId);

        Task<IEnumerable<FirmwareReleaseFile>> GetFirmwareReleaseFilesAsync(
            string thingType,
            long releaseId,
            bool includeUrl = false);

        /// <summary>
        /// Unlike the release queries, this takes no thing type.
        /// </summary>
        Task<string> CalculateRecipeVersionAsync(
            string hardwareVersion,
            string appFirmwareVersion,
            string radioFirmwareVersion,
            string cohort = null);

        Task<string> DownloadFirmwareImageAsync(string url);

        /// <summary>
        /// Same input as DownloadFirmwareImageAsync, but returns a byte array instead of a string.
        /// </summary>
        Task<byte[]> DownloadFirmwareImageBytesAsync(string url);
    }
}
