/*
 * Sends analytics calls to a Tealium instance. Events and views also go to a second event tracking
 * service. The constructor builds the Tealium configuration from account, profile and environment
 * and creates the instance through an instance manager. If that fails, the error is logged and
 * _instance stays null. Every public path uses ?. on the instance and catches and logs exceptions,
 * so analytics failures never reach callers. LogPerformanceMetric wraps a timing into an ordinary
 * event and goes through TrackEvent.
 */
using Elmedex.ConEx.Services.Analytics.Configuration;
using Elmedex.ConEx.Services.Logging;
using System;
using System.Collections.Generic;
using Tealium;

namespace Elmedex.ConEx.Services.Analytics
{
    /// <summary>
    /// 	An <see cref="IAnalyticsService">analytics service</see> wrapper around
    /// 	the <see href="https://github.com/Tealium/tealium-swift">Tealium Analytics library</see>.
    /// </summary>
    public class BaseTealiumAnalyticsService : IAnalyticsService
    {
        /// <summary>
        /// Key the single Tealium instance is configured under.
        /// </summary>
        protected const string INSTANCE_KEY = "tealium_main";
        protected readonly ILogger _logger;
        protected readonly ITealium _instance;
        protected readonly IEventTrackingService _eventTrackingService;

        public BaseTealiumAnalyticsService(ILogger logger, BaseTealiumConfig baseConfig, ITealiumInstanceFactory instanceFactory, IEventTrackingService eventTrackingService)
        {
            _logger = logger;
            // Assigned before the try, so event tracking still works when Tealium creation throws.
            _eventTrackingService = eventTrackingService;
            try
            {
                var config = new TealiumConfig(INSTANCE_KEY, baseConfig.Account, baseConfig.Profile,
                baseConfig.Environment, true, null,
                      null,
                                  false)
                {
                    LogLevel = LogLevel.Verbose
                };

                var instanceManager = new TealiumInstanceManager(instanceFactory);
                _instance = instanceManager.CreateInstance(config);
                _eventTrackingService = eventTrackingService;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        public void AddPersistentDataSources(IDictionary<string, object> dataSources)
        {
            // With no instance this does nothing; any exception from Tealium is logged and
            // swallowed. The three data-source methods below follow the same pattern.
            try { _instance?.AddPersistentDataSources(dataSources); }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }

        public void RemovePersistentDataSources(params string[] keys)
        {
            try { _instance?.RemovePersistentDataSourcesForKeys(keys); }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }

        public void AddVolatileDataSources(IDictionary<string, object> dataSources)
        {
            try { _instance?.AddVolatileDataSources(dataSources); }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }

        public void RemoveVolatileDataSources(params string[] keys)
        {
            try { _instance?.RemoveVolatileDataSourcesForKeys(keys); }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }

        public void TrackEvent(string name, IDictionary<string, object> value = null)
        {
            try
            {
                // If this throws, the catch also skips the event tracking service for this event.
                // If _instance is null, only the event tracking service receives it.
                _instance?.TrackEvent(name, value);
                _eventTrackingService.TrackEvent(name, value);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }

        public void TrackView(string name, IDictionary<string, object> value = null)
        {
            try
            {
                // Same order and failure behaviour as TrackEvent.
                _instance?.TrackView(name, value);
                _eventTrackingService.TrackView(name, value);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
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
            // LogPerformanceMetric("checkout", "load", 350) sends the event "performance_timing"
            // with event_category "checkout", event_name "load" and performance_timing 350. The
            // time defaults to 0 when not given.
            var data = new Dictionary<string, object>
            {
                {"event_category", clickCategoryValue},
                {"event_name", clickDetailValue},
                {"performance_timing", time}
            };
            TrackEvent("performance_timing", data);

        }
    }
}
