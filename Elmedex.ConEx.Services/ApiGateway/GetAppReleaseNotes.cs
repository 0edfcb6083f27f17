/*
 * Builds the relative URL for one app release's notes; the reply reuses the FirmwareReleaseNotes
 * shape unchanged.
 */
using Elmedex.ConEx.Domain.Models.Firmware;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class GetAppReleaseNotes
    {
        public static string BuildUrl(string appName, long releaseId)
        {
            return string.Format("firmwarereleases/{0}/releaseNotes?thingType={1}", releaseId, appName);
        }

        public class Response : FirmwareReleaseNotes
        {
        }
    }
}
