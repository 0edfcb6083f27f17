/*
 * Builds query URLs that list firmware releases for a thing type and hardware version. They can
 * also filter by cohort and by the installed app and radio firmware versions. The reply is a list
 * of FirmwareRelease.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Firmware;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class GetFirmwareReleases
    {
        public static string BuildUrl(string thingType, string hardwareVersion, string cohort = null)
        {
            // The thing type is put in front of hardwareVersion unless it already starts with it,
            // ignoring case: "T" with "2" becomes "T2".
            if (hardwareVersion.IndexOf(thingType, System.StringComparison.OrdinalIgnoreCase) != 0)
            {
                hardwareVersion = thingType + hardwareVersion;
            }

            var url = "firmwarereleases?thingType=" + thingType + "&hw=" + hardwareVersion;

            // Without a cohort the parameter is left out entirely.
            return cohort == null ? url : $"{url}&cohort={cohort}";
        }

        public static string BuildUrl(
            string thingType,
            string hardwareVersion,
            string appFirmwareVersion,
            string radioFirmwareVersion,
            string cohort = null)
        {
            if (hardwareVersion.IndexOf(thingType, System.StringComparison.OrdinalIgnoreCase) != 0)
            {
                hardwareVersion = thingType + hardwareVersion;
            }

            // Example: thingType "T", hw "2", app "1.0" and radio "3.1" give
            // firmwarereleases?thingType=T&hw=T2&versions=app|1.0,radio|3.1.
            var url = "firmwarereleases?thingType=" + thingType +
                      "&hw="        + hardwareVersion +
                      "&versions=app|"   + appFirmwareVersion +
                      ",radio|" + radioFirmwareVersion;

            return cohort == null ? url : $"{url}&cohort={cohort}";
        }

        public class Response : List<FirmwareRelease>
        {
        }
    }
}
