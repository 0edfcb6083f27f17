// Stands in for Microsoft.AppCenter.Crashes.Crashes (package Microsoft.AppCenter.Crashes):
// handled errors are taken only once the service is started, and are written to the console log.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            if (!AppCenter.IsStarted(typeof(Crashes)))
            {
                AppCenterLog.Write("Error", $"Crashes is not started; error dropped: {exception?.Message}");
                return;
            }

            var user = string.IsNullOrEmpty(AppCenter.UserId) ? string.Empty : $" (user {AppCenter.UserId})";
            AppCenterLog.Write("Error", $"Handled error{user}{AppCenterLog.Format(properties)}: {exception}");
        }
    }
}
