using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Analytics
{
    /// <summary>
    /// An implementation of <see cref="IAnalyticsService"/> that is used only for debugging purposes.
    /// It will not capture or report analytics.
    /// </summary>
    public class DebugAnalyticsService : IAnalyticsService
    {
        public void AddPersistentDataSources(IDictionary<string, object> dataSources)
        {
        }

        public void RemovePersistentDataSources(params string[] keys)
        {
        }

        public void TrackEvent(string name, IDictionary<string, object> value = null)
        {
        }

        public void TrackView(string name, IDictionary<string, object> value = null)
        {
        }

        /// <summary>
        /// <see cref="LogPerformanceMetric"/> into a 
        /// standard event.
        /// </summary>
        /// <param name="clickCategoryValue"></param>
        /// <param name="clickDetailValue"></param>
        /// <param name="time"></param>
        /// <example>
        /// 
        /// var logger = new PerformanceLogger();
        /// logger.Tick();
        /// 
        /// [... Code in the method when you want to track the timing...]
        /// 
        /// long timing = logger.Tock();  // get the timing
        /// _analyticsService.LogPerformanceMetric("event_category", "event_name", timing);
        /// </example>
        public void LogPerformanceMetric(string clickCategoryValue, string clickDetailValue, long time = 0)
        {
            var data = new Dictionary<string, object>
            {
                {"event_category", clickCategoryValue},
                {"event_name", clickDetailValue},
                {"performance_timing", time }
            };
            TrackEvent("performance_timing", data);
                      
        }

        public void AddVolatileDataSources(IDictionary<string, object> dataSources)
        {
        }

        public void RemoveVolatileDataSources(params string[] keys)
        {
        }
    }
}
