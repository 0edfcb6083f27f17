using System;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Utility
{
    /// <summary>
    /// Delegate for trace writing
    /// </summary>
    /// <param name="format">Information (with parameters placeholders ("{0}", "{1}", ...)) to write on trace</param>
    /// <param name="args">Parameters for placeholders</param>
    public delegate void WriteTrace(string format, params object[] args);

}
