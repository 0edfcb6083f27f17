/*
 * Returns the hardware serial from Build.Serial as the device id, or an empty string if reading it
 * throws.
 */
using Elmedex.ConEx.Services.Helpers;
using Android.OS;
using Java.Util;

namespace Elmedex.ConEx.Services.Droid.Helpers
{
    public class DeviceInfoService : BaseDeviceInfoService
    {
        public override string GetDeviceId()
        {

            try
            {
                string deviceSerial = Build.Serial;

                return deviceSerial;
            }

            catch
            {
                return string.Empty;
            }
        }
    }
}
