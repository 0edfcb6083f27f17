// Stands in for Microsoft.AppCenter.Analytics.Analytics (package Microsoft.AppCenter.Analytics):
// events are taken only once the service is started, and are written to the console log.
using System.Collections.Generic;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            if (!AppCenter.IsStarted(typeof(Analytics)))
            {
                AppCenterLog.Write("Error", $"Analytics is not started; event '{name}' dropped.");
                return;
            }

            AppCenterLog.Write("Info", $"Analytics event '{name}'{AppCenterLog.Format(properties)}");
        }
    }
}
