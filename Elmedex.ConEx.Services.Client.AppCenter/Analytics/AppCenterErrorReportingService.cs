/*
 * Forwards a handled exception, with optional string properties, to App Center Crashes as a
 * non-fatal error report.
 */
using Elmedex.ConEx.Services.Analytics;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Client.AppCenter.Analytics
{
    public class AppCenterErrorReportingService : IErrorReportingService
    {
        public virtual void SendError(Exception ex, Dictionary<string, string> properties = null)
        {
            Crashes.TrackError(ex, properties);
        }
    }
}
