/*
 * Implements IDiscoveredBluetoothThing around a nested MockBleDevice built with only the
 * constructor's Id. Its advertisement data, name, native device, RSSI and state keep their default
 * values. The outer Name is a separate settable property and is not copied to the device.
 */
using System;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Domain.Networking.BLE;

namespace Elmedex.Atmo.Services.Things.Models
{
    public class MockDiscoveredBluetoothThing : IDiscoveredBluetoothThing
    {
        private readonly IDiscoveredBleDevice _bleDevice;
        public MockDiscoveredBluetoothThing(Guid id)
        {
            _bleDevice = new MockBleDevice
            {
                Id = id
            };
        }
        public IDiscoveredBleDevice BleDevice => _bleDevice;

        public string Name { get; set; }

        private class MockBleDevice : IDiscoveredBleDevice
        {
            public IAdvertisementData AdvertisementData { get; set; }
            public Guid Id { get; set; }
            public string Name { get; set; }
            public object NativeDevice { get; set; }
            public int Rssi { get; set; }
            public DeviceState State { get; set; }
        }
    }
}
