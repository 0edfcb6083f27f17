/*
 * Serves a simulated BLE status service. One notify characteristic carries a 24-byte status packet
 * built from MockConstants.State, re-sent on every property change of that state. A second notify
 * characteristic sends the bytes passed to NotifyError. Writes to the UTC offset and geolocation
 * characteristics are routed through _writeHandlers by UUID.
 */
using System;
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Extensions;
using Elmedex.ConEx.Services.Networking.BLE;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    public class MockStatusService : MockBleService
    {
        private readonly MockNotifyCharacteristic _skyStatus;
        private readonly MockNotifyCharacteristic _error;
        private readonly MockCharacteristic _utcOffset;
        private readonly MockCharacteristic _geoLocation;

        public MockStatusService()
        {
            // Seeded from the current state, so the characteristic holds data before any change is
            // notified.
            _skyStatus = new MockNotifyCharacteristic(this, GetBytes(MockConstants.State))
            {
                Uuid = "04311000-0001-FFFF-2621-3775EDC659AD"
            };

            _utcOffset = new MockCharacteristic(this)
            {
                Uuid = "04311000-0003-FFFF-2621-3775EDC659AD"
            };

            _geoLocation = new MockCharacteristic(this)
            {
                Uuid = "04311000-0004-FFFF-2621-3775EDC659AD"
            };

            _error = new MockNotifyCharacteristic(this)
            {
                Uuid = "04311000-0002-FFFF-2621-3775EDC659AD"
            };

            // Handlers are keyed by characteristic UUID, and only the two writable characteristics
            // are registered.
            _writeHandlers = new Dictionary<string, Action<byte[]>>();
            _writeHandlers.Add(_utcOffset.Uuid, HandleUtcOffset);
            _writeHandlers.Add(_geoLocation.Uuid, HandleGeoLocation);

            MockConstants.State.PropertyChanged += MockState_PropertyChanged;
        }

        private void MockState_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _skyStatus.Notify(GetBytes(MockConstants.State));
        }

        /// <summary>
        /// A new array is built on each access, listing all four characteristics.
        /// </summary>
        protected override IList<ICharacteristic> AllCharacteristics => new ICharacteristic[] { _skyStatus, _utcOffset, _geoLocation, _error };

        public override bool IsPrimary => true;

        public override string Uuid => "04311000-0000-FFFF-2621-3775EDC659AD";

        public void NotifyError(params byte[] data)
        {
            _error.Notify(data);
        }

        /// <summary>
        /// Layout: bytes 0–2 hold mode, fan speed and dust level; bytes 4–6 hold filter statuses;
        /// bytes 8–10 hold filter life. Bytes 12–15, 16–19 and 20–23 hold big-endian epoch
        /// timestamps for the prefilter reset, HEPA install and carbon install dates. Bytes 3, 7
        /// and 11 stay zero, as do bytes 12–15 when there is no prefilter reset date.
        /// </summary>
        private byte[] GetBytes(MockState state)
        {
            var skyStatus = new byte[24];
            skyStatus[0] = (byte)state.OperatingMode;
            skyStatus[1] = (byte)state.FanSpeed;
            skyStatus[2] = state.DustLevel;
            skyStatus[4] = (byte)state.PrefilterStatus;
            skyStatus[5] = (byte)state.HepaFilterStatus;
            skyStatus[6] = (byte)state.CarbonFilterStatus;
            skyStatus[8] = (byte)state.PrefilterLifeLeft;
            skyStatus[9] = (byte)state.HepaFilterLifeLeft;
            skyStatus[10] = (byte)state.CarbonFilterLifeLeft;
            if (state.PrefilterResetDate.HasValue)
            {
                var presetDateValue = state.PrefilterResetDate.Value.ToEpochTimestamp();
                // Most significant byte first; e.g. 0x5F5E1000 is written as 5F, 5E, 10, 00.
                skyStatus[12] = (byte)((presetDateValue & 0xFF000000) >> 24);
                skyStatus[13] = (byte)((presetDateValue & 0x00FF0000) >> 16);
                skyStatus[14] = (byte)((presetDateValue & 0x0000FF00) >> 8);
                skyStatus[15] = (byte)(presetDateValue & 0x000000FF);
            }
            var heperaDateValue = state.HepaFilterInstallDate.ToEpochTimestamp();
            skyStatus[16] = (byte)((heperaDateValue & 0xFF000000) >> 24);
            skyStatus[17] = (byte)((heperaDateValue & 0x00FF0000) >> 16);
            skyStatus[18] = (byte)((heperaDateValue & 0x0000FF00) >> 8);
            skyStatus[19] = (byte)(heperaDateValue & 0x000000FF);
            var carbonDateValue = state.CarbonFilterInstallDate.ToEpochTimestamp();
            skyStatus[20] = (byte)((carbonDateValue & 0xFF000000) >> 24);
            skyStatus[21] = (byte)((carbonDateValue & 0x00FF0000) >> 16);
            skyStatus[22] = (byte)((carbonDateValue & 0x0000FF00) >> 8);
            skyStatus[23] = (byte)(carbonDateValue & 0x000000FF);
            return skyStatus;
        }

        /// <summary>
        /// Reads only the first byte, so an empty write throws IndexOutOfRangeException.
        /// </summary>
        private void HandleUtcOffset(byte[] data)
        {
            var offset = data[0];
        }

        private void HandleGeoLocation(byte[] data)
        {
            var locationCode = data[0];
        }
    }
}
