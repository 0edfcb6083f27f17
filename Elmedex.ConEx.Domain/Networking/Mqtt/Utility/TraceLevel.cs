namespace Elmedex.ConEx.Domain.Networking.Mqtt.Utility
{
    /// <summary>
    /// Trace level
    /// </summary>
    public enum TraceLevel
    {
        /// <summary>
        /// Errors
        /// </summary>
        Error = 0x01,

        /// <summary>
        /// Warnings
        /// </summary>
        Warning = 0x02,

        /// <summary>
        /// Information, not places in code like sender or receiver but general ones
        /// </summary>
        Information = 0x04,

        /// <summary>
        /// All messages
        /// </summary>
        Verbose = 0x0F,

        /// <summary>
        /// Traces MQTT frame
        /// </summary>
        Frame = 0x10,

        /// <summary>
        /// Queuing messages
        /// </summary>
        Queuing = 0x20
    }
}
