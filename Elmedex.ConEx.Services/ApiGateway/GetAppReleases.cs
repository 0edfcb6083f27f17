/*
 * Builds the query URL that lists an app's releases for one platform and cohort; the reply is a
 * plain list of FirmwareRelease entries.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Firmware;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class GetAppReleases
    {
        public static string BuildUrl(string appName, string os, string cohort = "default")
        {
            // The hw value must start with the app name, ignoring case: appName "Hub" with os
            // "ios" becomes "Hubios", while "hubios" is kept as is.
            if (os.IndexOf(appName, System.StringComparison.OrdinalIgnoreCase) != 0)
            {
                os = appName + os;
            }

            var url = "firmwarereleases?thingType=" + appName + "&hw=" + os;

            // A null cohort leaves the parameter out; the default value sends cohort=default.
            return cohort == null ? url : $"{url}&cohort={cohort}";
        }

        public class Response : List<FirmwareRelease>
        {
        }
    }
}
