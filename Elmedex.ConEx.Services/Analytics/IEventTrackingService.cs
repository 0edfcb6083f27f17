/*
 * Contract for a secondary event and view sink; BaseTealiumAnalyticsService forwards each event
 * and view to it.
 */
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Analytics
{
    public interface IEventTrackingService
    {
        void TrackView(string name, IDictionary<string, object> properties = null);
        void TrackEvent(string name, IDictionary<string, object> properties = null);
    }
}
