/*
 * Returns the phone's Android id (Settings.Secure.AndroidId) as the device id, or an empty string if
 * reading it throws. Build.Serial reads "unknown" for apps targeting API 26 and later.
 */
using Elmedex.ConEx.Services.Helpers;
using Android.App;
using Android.Provider;
using Java.Util;

namespace Elmedex.ConEx.Services.Droid.Helpers
{
    public class DeviceInfoService : BaseDeviceInfoService
    {
        public override string GetDeviceId()
        {

            try
            {
                string deviceId = Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);

                return deviceId;
            }

            catch
            {
                return string.Empty;
            }
        }
    }
}
