/*
 * Builds the URL for a firmware release's notes; the reply is exactly the FirmwareReleaseNotes
 * shape.
 */
using Elmedex.ConEx.Domain.Models.Firmware;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class GetFirmwareReleaseNotes
    {
        public static string BuildUrl(string thingType, long releaseId)
        {
            return $"firmwarereleases/{releaseId}/releaseNotes?thingType={thingType}";
        }

        public class Response : FirmwareReleaseNotes
        {
        }
    }
}
