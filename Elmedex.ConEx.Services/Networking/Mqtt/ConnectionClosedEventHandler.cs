/*
 * Declares the delegate signature for the MQTT connection closed event.
 */
namespace Elmedex.ConEx.Services.Networking.Mqtt
{
    using System;

    public delegate void ConnectionClosedEventHandler(object sender, EventArgs e);
}
