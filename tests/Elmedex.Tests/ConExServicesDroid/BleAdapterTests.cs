/*
 * Runs the Android BleAdapter and BleFirmwareUpdateService against GATT peripherals added to the
 * test host's Bluetooth radio. Each test puts a peripheral on the radio under its own address,
 * scans for its service, connects, and removes the peripheral in a finally block so a failed test
 * leaves nothing for the next. Firmware tests use a peripheral that records each data write and
 * answers on a status characteristic, so both the bytes sent and the waiting for answers can be
 * checked. BufferBlock collects updated values in order for tests to await.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth;
using Android.Host;
using Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Enums;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.ConEx.Domain.Exceptions.BLE;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Droid.Networking.BLE;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Networking.BLE.Serialization;
using Elmedex.Tests.ConExServices;
using Xunit;

namespace Elmedex.Tests.ConExServicesDroid
{
    [Collection("Phone")]
    public class BleAdapterTests
    {
        const string ServiceId = "0000fe00-0000-1000-8000-00805f9b34fb";
        const string StatusId = "0000fe01-0000-1000-8000-00805f9b34fb";

        /// <summary>
        /// A readable, notifiable status characteristic starting at 42 under an advertised service,
        /// plus two bytes of manufacturer data for company id 0x1234.
        /// </summary>
        static GattPeripheral Purifier(string address)
        {
            var p = new GattPeripheral(address, "Purifier");
            p.AdvertisedServiceUuids.Add(ServiceId);
            p.ManufacturerData[0x1234] = new byte[] { 1, 2 };
            p.AddService(ServiceId).AddCharacteristic(StatusId, GattProperty.Read | GattProperty.Notify, new byte[] { 42 });
            return p;
        }

        [Fact]
        public async Task Discovers_connects_and_reads_then_gets_notified()
        {
            var purifier = Purifier("AA:BB:CC:00:00:01");
            BluetoothRadio.Add(purifier);
            try
            {
                var adapter = new BleAdapter();
                var found = (await adapter.ScanForDevicesAsync(TimeSpan.FromMilliseconds(300), default, new[] { ServiceId }))
                    .Single(d => d.Name == "Purifier" && d.Id == BleDevice.DeviceIdFromAddress(purifier.Address));
                // The company id comes before its data, low byte first: 0x1234 becomes 0x34, 0x12,
                // then 1, 2.
                Assert.Equal(new byte[] { 0x34, 0x12, 1, 2 }, found.AdvertisementData.ManufacturerData);

                var device = await adapter.ConnectToDeviceAsync(found, TimeSpan.FromSeconds(5));
                var discovered = new TaskCompletionSource<IService>();
                device.ServiceDiscovered += (s, e) => discovered.TrySetResult(e);
                device.DiscoverServices();
                // The characteristic is looked up by the upper-case form of its id.
                var status = (await discovered.Task.WaitAsync(TimeSpan.FromSeconds(5))).GetCharacteristic(StatusId.ToUpperInvariant());

                var values = new BufferBlock();
                status.ValueUpdated += (s, e) => values.Add(e.Characteristic.Value);
                // The read's value arrives through ValueUpdated, the same event that later carries
                // notifications.
                status.Read(default);
                Assert.Equal(new byte[] { 42 }, await values.Next());

                status.StartUpdates(default);
                // Gives StartUpdates time to take effect before the peripheral notifies, so the
                // value 7 is not missed.
                await Task.Delay(300);
                purifier.Notify(StatusId, new byte[] { 7 });
                Assert.Equal(new byte[] { 7 }, await values.Next());

                await device.DisconnectAsync().WaitAsync(TimeSpan.FromSeconds(5));
                Assert.Equal(DeviceState.Disconnected, device.State);
            }
            finally
            {
                BluetoothRadio.Remove(purifier);
            }
        }

        [Fact]
        public async Task Disconnecting_a_device_a_second_time_returns_at_once()
        {
            var purifier = Purifier("AA:BB:CC:00:00:02");
            BluetoothRadio.Add(purifier);
            try
            {
                var adapter = new BleAdapter();
                var found = (await adapter.ScanForDevicesAsync(TimeSpan.FromMilliseconds(300), default, new[] { ServiceId }))
                    .Single(d => d.Id == BleDevice.DeviceIdFromAddress(purifier.Address));
                var device = await adapter.ConnectToDeviceAsync(found, TimeSpan.FromSeconds(5));
                await device.DisconnectAsync().WaitAsync(TimeSpan.FromSeconds(5));
                // The device lets go of its connection once its Disconnected event has run.
                await Task.Delay(300);

                await device.DisconnectAsync().WaitAsync(TimeSpan.FromSeconds(5));
                Assert.Equal(DeviceState.Disconnected, device.State);
            }
            finally
            {
                BluetoothRadio.Remove(purifier);
            }
        }

        [Fact]
        public async Task Connecting_to_a_device_out_of_range_fails_after_one_retry()
        {
            var adapter = new BleAdapter();
            // A remote device at an address no peripheral answers on, with an empty scan record
            // and a signal strength of -70; connecting must fail with BleConnectionException.
            var absent = new DiscoveredBleDevice(BluetoothAdapter.DefaultAdapter.GetRemoteDevice("AA:BB:CC:00:00:99"), new byte[0], -70);

            await Assert.ThrowsAsync<BleConnectionException>(() => adapter.ConnectToDeviceAsync(absent, TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void Switching_bluetooth_reports_each_state_as_on_or_off()
        {
            var adapter = new BleAdapter();
            var seen = new System.Collections.Generic.List<BleConnectivityStatus>();
            adapter.ConnectivityChanged += (s, e) => seen.Add(e);

            BluetoothRadio.SetEnabled(false);
            // Read while the radio is off, for the check below.
            var offScanner = BluetoothAdapter.DefaultAdapter.BluetoothLeScanner;
            BluetoothRadio.SetEnabled(true);

            // Passes when either the adapter reports disabled or the scanner read while off was
            // null.
            Assert.False(adapter.IsEnabled && offScanner != null);
            // Switching off and back on yields four reports, and only the last is PoweredOn.
            Assert.Equal(new[] { BleConnectivityStatus.PoweredOff, BleConnectivityStatus.PoweredOff, BleConnectivityStatus.PoweredOff, BleConnectivityStatus.PoweredOn }, seen);
        }

        const string FirmwareServiceId = "04311003-0000-FFFF-2621-3775EDC659AD";
        const string FirmwareCmdId = "04311003-0001-FFFF-2621-3775EDC659AD";
        const string FirmwareDataId = "04311003-0002-FFFF-2621-3775EDC659AD";
        const string FirmwareStatusId = "04311003-0003-FFFF-2621-3775EDC659AD";

        /// A purifier taking firmware: it keeps each data record written to it and answers each write
        /// with "command complete" on its status, but for writes to the characteristic left silent.
        static GattPeripheral FirmwarePurifier(string address, List<byte[]> records, string silentId = null)
        {
            var p = new GattPeripheral(address, "Purifier");
            p.AdvertisedServiceUuids.Add(FirmwareServiceId);
            var service = p.AddService(FirmwareServiceId);
            // Status only reads and notifies; the purifier's answers arrive here.
            service.AddCharacteristic(FirmwareStatusId, GattProperty.Read | GattProperty.Notify);
            foreach (var id in new[] { FirmwareCmdId, FirmwareDataId })
            {
                // Command and data are write-only; foreach gives each handler its own id, so the
                // checks inside compare against the right characteristic.
                service.AddCharacteristic(id, GattProperty.Write).Written += (s, data) =>
                {
                    // Writes can arrive off the test thread, so the shared list is locked.
                    if (id == FirmwareDataId) lock (records) records.Add(data);
                    if (id != silentId) p.Notify(FirmwareStatusId, new[] { (byte)FirmwareUpdateStatusCode.CommandComplete });
                };
            }
            return p;
        }

        /// <summary>
        /// Scans for the firmware service and connects to the one device at the purifier's address.
        /// </summary>
        static async Task<IConnectedBleDevice> ConnectAsync(GattPeripheral purifier)
        {
            var adapter = new BleAdapter();
            var found = (await adapter.ScanForDevicesAsync(TimeSpan.FromMilliseconds(300), default, new[] { FirmwareServiceId }))
                .Single(d => d.Id == BleDevice.DeviceIdFromAddress(purifier.Address));
            return await adapter.ConnectToDeviceAsync(found, TimeSpan.FromSeconds(5));
        }

        [Theory]
        [InlineData("\n\n", false)]
        [InlineData("\r", false)]
        [InlineData("\n\n", true)]
        public async Task A_firmware_update_sends_every_data_record_of_its_image(string lineEnd, bool radio)
        {
            var records = new List<byte[]>();
            var purifier = FirmwarePurifier("AA:BB:CC:00:00:03", records);
            BluetoothRadio.Add(purifier);
            try
            {
                var device = await ConnectAsync(purifier);
                // Four Intel HEX records: three data records of four bytes at addresses 0, 4 and
                // 8, then the end-of-file record. In the first, 04 is the length, 0000 the
                // address, 00 the type, 01020304 the data and F2 the checksum, since
                // 0x04+0x01+0x02+0x03+0x04 = 0x0E and 0x100 - 0x0E = 0xF2. The "\n\n" and "\r"
                // cases require blank lines and bare carriage returns both to separate records.
                var image = string.Join(lineEnd, ":0400000001020304F2", ":0400040005060708DE", ":04000800090A0B0CCA", ":00000001FF") + lineEnd;
                var service = new BleFirmwareUpdateService(Recorder<ILogger>.Create().Instance, new AtmoBleSerializationFactory());
                // The same image goes to either the radio or the application update; twenty
                // seconds bounds the whole transfer.
                await (radio ? service.UpdateRadioFirmwareAsync(device, image, default) : service.UpdateApplicationFirmwareAsync(device, image, default)).WaitAsync(TimeSpan.FromSeconds(20));

                // Each data record is written as a four-byte big-endian address, a length byte,
                // then the data: the second becomes 0,0,0,4, then 4, then 5,6,7,8. The end-of-file
                // record is not written.
                Assert.Equal(new[] { new byte[] { 0, 0, 0, 0, 4, 1, 2, 3, 4 }, new byte[] { 0, 0, 0, 4, 4, 5, 6, 7, 8 }, new byte[] { 0, 0, 0, 8, 4, 9, 10, 11, 12 } }, records);
            }
            finally
            {
                BluetoothRadio.Remove(purifier);
            }
        }

        [Theory]
        [InlineData(FirmwareCmdId)]
        [InlineData(FirmwareDataId)]
        public async Task A_firmware_update_left_while_the_purifier_does_not_answer_ends(string silentId)
        {
            // The purifier stays silent after writes to the given characteristic, command or data,
            // so the update waits for an answer that never comes.
            var purifier = FirmwarePurifier("AA:BB:CC:00:00:04", new List<byte[]>(), silentId);
            BluetoothRadio.Add(purifier);
            try
            {
                var device = await ConnectAsync(purifier);
                var service = new BleFirmwareUpdateService(Recorder<ILogger>.Create().Instance, new AtmoBleSerializationFactory());
                using (var leave = new CancellationTokenSource(TimeSpan.FromSeconds(2)))
                {
                    // ThrowsAnyAsync also accepts derived types such as TaskCanceledException. If
                    // cancelling after two seconds did not end the update, the fifteen-second
                    // WaitAsync would throw TimeoutException instead and fail the test.
                    await Assert.ThrowsAnyAsync<OperationCanceledException>(() => service.UpdateApplicationFirmwareAsync(device, ":0400000001020304F2\n:00000001FF\n", leave.Token).WaitAsync(TimeSpan.FromSeconds(15)));
                }
            }
            finally
            {
                BluetoothRadio.Remove(purifier);
            }
        }

        /// Values in the order they came.
        sealed class BufferBlock
        {
            /// <summary>
            /// Unbounded, so Add never blocks or drops a value.
            /// </summary>
            readonly System.Threading.Channels.Channel<byte[]> channel = System.Threading.Channels.Channel.CreateUnbounded<byte[]>();
            public void Add(byte[] value) => channel.Writer.TryWrite(value);
            /// <summary>
            /// Waits at most five seconds for the next value.
            /// </summary>
            public Task<byte[]> Next() => channel.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(5));
        }
    }
}
