/*
 * Base of the platform device info services: the model comes from the device, the id from the
 * platform.
 */
namespace Elmedex.ConEx.Services.Helpers
{
    public abstract class BaseDeviceInfoService : IDeviceInfoService
    {
        public virtual string GetModel()
        {
            return Xamarin.Essentials.DeviceInfo.Model;
        }

        public abstract string GetDeviceId();
    }
}
