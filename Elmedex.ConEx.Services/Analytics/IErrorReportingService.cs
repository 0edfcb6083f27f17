/*
 * Contract for reporting a caught exception with optional string properties.
 */
using System;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Analytics
{
    public interface IErrorReportingService
    {
        void SendError(Exception ex, Dictionary<string, string> properties = null);
    }
}
