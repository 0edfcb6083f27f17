/*
 * Android version of the analytics service; it passes the logger, configuration, instance factory
 * and event tracking service to the shared base class, which does the work.
 */
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Analytics.Configuration;
using Elmedex.ConEx.Services.Logging;
using Android.App;
using Tealium;

namespace Elmedex.ConEx.Services.Droid.Analytics
{
    public class TealiumAnalyticsService : BaseTealiumAnalyticsService
    {
        public TealiumAnalyticsService(ILogger logger, BaseTealiumConfig baseConfig, ITealiumInstanceFactory instanceFactory, IEventTrackingService eventTrackingService, Application app)
            : base(logger, baseConfig, instanceFactory, eventTrackingService)
        {
        }
    }
}
