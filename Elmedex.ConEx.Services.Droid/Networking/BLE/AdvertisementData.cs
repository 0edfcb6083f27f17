/*
 * Copies the fields of an Android ScanRecord into the platform-neutral advertisement shape: the
 * name, manufacturer data flattened into one array, service data keyed by UUID string, service
 * UUIDs and transmit power. A field whose source is null stays null.
 */
using System.Collections.Generic;
using System.Linq;

using Elmedex.ConEx.Domain.Networking.BLE;

using Android.Bluetooth.LE;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public class AdvertisementData : IAdvertisementData
    {
        public AdvertisementData(ScanRecord scanRecord)
        {
            LocalName = scanRecord.DeviceName;

            // Each manufacturer entry is written as its 16-bit key, low byte first, followed by
            // that entry's data. For key 0x1234 with data {0x01, 0x02}, the output is 0x34, 0x12,
            // 0x01, 0x02, and several entries are simply concatenated.
            if (scanRecord.ManufacturerSpecificData != null)
            {
                var mfg = new List<byte>();
                for (var i = 0; i < (int) scanRecord.ManufacturerSpecificData.Size(); i++)
                {
                    var key = (ushort) scanRecord.ManufacturerSpecificData.KeyAt(i);
                    var subData = scanRecord.GetManufacturerSpecificData(key);
                    mfg.Add((byte) (key & 0xFF));
                    mfg.Add((byte) ((key & 0xFF00) >> 8));
                    mfg.AddRange(subData);
                }

                ManufacturerData = mfg.ToArray();
            }

            if (scanRecord.ServiceData != null)
            {
                ServiceData = scanRecord.ServiceData.ToDictionary((x) => x.Key.Uuid.ToString(), (x) => x.Value);
            }

            if (scanRecord.ServiceUuids != null)
            {
                // UUIDs whose string form is null are dropped rather than stored as null entries.
                ServiceUuids = scanRecord.ServiceUuids.Select(x => x.Uuid?.ToString()).Where(x => x != null).ToList();
            }

            // The integer power level is widened to double.
            TransmitPowerLevel = scanRecord.TxPowerLevel;
        }

        public AdvertisementData(byte[] scanRecord)
        {
            
        }

        #region IAdvertisementData Members

        public string LocalName { get; private set; }
        public byte[] ManufacturerData { get; private set; }
        public IDictionary<string, byte[]> ServiceData { get; private set; }
        public IList<string> ServiceUuids { get; private set; }
        public IList<string> OverflowServiceUuids { get; private set; }
        public double TransmitPowerLevel { get; private set; }
        public bool IsConnectable { get; private set; }
        public IList<string> SolicitedServiceUuids { get; private set; }

        #endregion
    }
}
