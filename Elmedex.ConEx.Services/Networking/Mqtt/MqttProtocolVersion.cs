namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    /// <summary>
    /// Protocol version
    /// </summary>
    public enum MqttProtocolVersion
    {
        /// <summary>
        /// Version 3.1
        /// </summary>
        Version_3_1 = 0x03,
        /// <summary>
        /// Version 3.1.1
        /// </summary>
        Version_3_1_1 = 0x04,
    }
}
