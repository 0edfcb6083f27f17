/*
 * Starts the App Center SDK with the configured app secret, registering both the crash and
 * analytics modules in one call, and attaches a user id to later reports.
 */
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Analytics.Configuration;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System;

namespace Elmedex.ConEx.Services.Client.AppCenter.Analytics
{
    public class AppCenterCrashReportingService : ICrashReportingService
    {
        private readonly AppCenterConfig _config;

        public AppCenterCrashReportingService(AppCenterConfig config)
        {
            _config = config;
        }

        public void SetUserId(string userId)
        {
            // A null or empty id never reaches the SDK, so the user id already set there stays as
            // it is.
            if (!string.IsNullOrEmpty(userId))
            {
                Microsoft.AppCenter.AppCenter.SetUserId(userId);
            }
        }

        public void Start(Object parameter = null)
        {
            try
            {
                // An exception thrown during start is caught and discarded, so startup goes on
                // without reporting.
                Microsoft.AppCenter.AppCenter.Start(_config.AppSecret, typeof(Crashes), typeof(Microsoft.AppCenter.Analytics.Analytics));
            }
            catch (Exception)
            {
            }
        }
    }
}
