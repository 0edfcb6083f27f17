/*
 * Contract for analytics: tracking named events and views with properties, managing persistent and
 * volatile data sources, and logging timed performance metrics.
 */
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Analytics
{
    public interface IAnalyticsService
    {
        void TrackEvent(string name, IDictionary<string, object> value = null);
        void TrackView(string name, IDictionary<string, object> value = null);
        void AddPersistentDataSources(IDictionary<string, object> dataSources);
        void RemovePersistentDataSources(params string[] keys);
        void AddVolatileDataSources(IDictionary<string, object> dataSources);
        void RemoveVolatileDataSources(params string[] keys);
        /// <summary>
        /// time is in whatever unit the caller measures; the default is 0.
        /// </summary>
        void LogPerformanceMetric(string clickCategoryValue, string clickDetailValue, long time = 0);
    }
}
