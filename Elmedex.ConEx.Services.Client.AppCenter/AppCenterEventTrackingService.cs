/*
 * Sends page views and custom events to App Center Analytics, first turning each property value
 * into a string, since the SDK takes string-valued dictionaries. Page views all go out under the
 * one event name "PageView", and the view's own name travels in an EventName property. Custom
 * events use their own name instead. Both methods catch and discard any exception, so a failed
 * call sends nothing and raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmedex.ConEx.Services.Analytics;

namespace Elmedex.ConEx.Services.Client.AppCenter
{
    public class AppCenterEventTrackingService : IEventTrackingService
    {
        
        public void TrackView(string name, IDictionary<string, object> properties = null)
        {
            try
            {
                if (properties != null)
                {
                    // Null values become empty strings, and other values use ToString, so a value
                    // of 3 is sent as "3".
                    var metrics = properties.ToDictionary(
                        k => k.Key,
                        k => (k.Value == null) ? "" : k.Value.ToString());

                    // Add throws if the caller already supplied an EventName key, and the catch
                    // then drops the whole view.
                    metrics.Add("EventName", name ?? string.Empty);

                    Microsoft.AppCenter.Analytics.Analytics.TrackEvent("PageView", metrics);
                }
                else
                {
                    var metrics = new Dictionary<string, string>();
                    metrics.Add("EventName", name ?? string.Empty);
                    Microsoft.AppCenter.Analytics.Analytics.TrackEvent("PageView", metrics);
                }
            }
            catch (Exception)
            {
            }
        }

        public void TrackEvent(string name, IDictionary<string, object> properties = null)
        {
            try
            {

                if (properties != null)
                {
                    var metrics = properties.ToDictionary(
                        k => k.Key,
                        k => (k.Value == null) ? "" : k.Value.ToString()); //Convert to string
                    
                    // A null name is sent as "Event".
                    Microsoft.AppCenter.Analytics.Analytics.TrackEvent(name ?? "Event", metrics);                    
                }
                else
                {
                    Microsoft.AppCenter.Analytics.Analytics.TrackEvent(name ?? "Event");                    
                }                
            }
            catch (Exception)
            {
            }
        }
    }
}
