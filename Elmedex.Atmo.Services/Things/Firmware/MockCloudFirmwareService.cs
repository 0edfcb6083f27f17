/*
 * Stands in for the cloud firmware service with fixed data and no network calls. Both release
 * queries return the same two releases. The first release takes its version from the static
 * LatestFirmwareVersion, so setting that value simulates a newer release, and the release notes
 * report the same version. Release files depend only on the thing type, and the recipe version
 * simply echoes the app firmware version passed in.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Domain.Models.Firmware;
using Elmedex.ConEx.Services.Things;

namespace Elmedex.Atmo.Services.Things.Firmware
{
    public class MockCloudFirmwareService : ICloudFirmwareService
    {
        /// <summary>
        /// Static and settable, and shared by every instance. By default it equals the older
        /// release's version, so no newer firmware appears until it is changed.
        /// </summary>
        public static string LatestFirmwareVersion { get; set; } = "1.7.9190";

        /// <summary>
        /// The arguments are ignored; the first entry is the later release by date.
        /// </summary>
        public Task<IEnumerable<FirmwareRelease>> GetFirmwareReleasesAsync(string thingType, string hardwareVersion, string cohort = null)
        {
            return Task.FromResult<IEnumerable<FirmwareRelease>>(new[]
                {
                    new FirmwareRelease {FirmwareVersion = LatestFirmwareVersion, FirmwareReleaseDate_Seconds = new System.DateTime(2016, 11, 3).ToEpochTimestamp()},
                    new FirmwareRelease {FirmwareVersion = "1.7.9190", FirmwareReleaseDate_Seconds = new System.DateTime(2016, 4, 28).ToEpochTimestamp()}
                });
        }

        public Task<FirmwareReleaseNotes> GetFirmwareReleaseNotesAsync(string thingType, long releaseId)
        {
            return Task.FromResult(new FirmwareReleaseNotes() {Version = LatestFirmwareVersion, ReleaseNotes = new[] { "Test release notes...", "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Mauris consectetur rhoncus odio, et convallis elit facilisis sed. Fusce suscipit eu erat non facilisis. Fusce sit amet dui enim. Ut odio lacus, rutrum congue rutrum vel, sagittis at dolor. Cras tempor suscipit mattis. Pellentesque lobortis risus id odio aliquet tristique. Proin non malesuada ex." } });
        }

        public Task<IEnumerable<FirmwareReleaseFile>> GetFirmwareReleaseFilesAsync(string thingType, long releaseId, bool includeUrl = false)
        {
            // "sky" and "sky-mini" each get one named file with a different version. Any other
            // type gets a single empty FirmwareReleaseFile, not an empty list. The releaseId and
            // includeUrl arguments are ignored.
            switch (thingType)
            {
                case "sky":
                    return Task.FromResult<IEnumerable<FirmwareReleaseFile>>(new[] {new FirmwareReleaseFile() { Name = "Test.hex", Url = "/test/test.hex", Version = "1.7.9190" }});
                case "sky-mini":
                    return Task.FromResult<IEnumerable<FirmwareReleaseFile>>(new[] {new FirmwareReleaseFile() { Name = "Test.hex", Url = "/test/test.hex", Version = "1.2.9255" }});
                default:
                    return Task.FromResult<IEnumerable<FirmwareReleaseFile>>(new[] {new FirmwareReleaseFile()});
            }
        }

        public Task<IEnumerable<FirmwareRelease>> GetFirmwareReleasesAsync(string thingType, string hardwareVersion, string appFirmwareVersion,
            string radioFirmwareVersion, string cohort = null)
        {
            return Task.FromResult<IEnumerable<FirmwareRelease>>(new[]
                {
                    new FirmwareRelease {FirmwareVersion = LatestFirmwareVersion, FirmwareReleaseDate_Seconds = new System.DateTime(2016, 11, 3).ToEpochTimestamp()},
                    new FirmwareRelease {FirmwareVersion = "1.7.9190", FirmwareReleaseDate_Seconds = new System.DateTime(2016, 4, 28).ToEpochTimestamp()}
                });
        }

        public Task<string> CalculateRecipeVersionAsync(string hardwareVersion, string appFirmwareVersion, string radioFirmwareVersion, string cohort = null)
        {
            // Echoes the input, so the recipe version always equals the app firmware version
            // given.
            return Task.FromResult(appFirmwareVersion);
        }

        public Task<string> DownloadFirmwareImageAsync(string url)
        {
            // Returns an empty string instead of image content, whatever the URL.
            return Task.FromResult(string.Empty);
        }
        
        public Task<byte[]> DownloadFirmwareImageBytesAsync(string url)
        {
            // Byte download is not available in this mock and throws on every call.
            throw new System.NotSupportedException();
        }
    }
}
