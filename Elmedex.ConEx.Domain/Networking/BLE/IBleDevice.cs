/*
 * Shared Bluetooth device identity and state, with the platform's native device object exposed
 * untyped.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public interface IBleDevice
    {
        Guid Id { get; }
        string Name { get; }
        object NativeDevice { get; }
        DeviceState State { get; }
    }
}
