/*
 * Declares the byte transport under MQTT: connect, send, receive into a buffer with a running flag
 * passed by ref, close, and a disconnect event.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    using System;

    public interface IMqttNetworkChannel
    {
        bool DataAvailable { get; }
        int Receive(byte[] buffer, ref bool isRunning);
        int Send(byte[] buffer);
        void Close();

        void Connect();

        bool IsConnected { get; }

        event EventHandler Disconnected;
    }
}
