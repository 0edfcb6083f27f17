/*
 * Contract for a shadow channel that is opened and closed as a whole. Things are connected or
 * disconnected one at a time, and a Disconnected event is exposed.
 */
using System;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.ConEx.Services.Things
{
    public interface IThingShadowService
    {
        bool IsOpen { get; }
        void Open();
        void Close();
        void Connect(ICloudThing thing);
        void Disconnect(ICloudThing thing);
        event EventHandler Disconnected;
    }
}
