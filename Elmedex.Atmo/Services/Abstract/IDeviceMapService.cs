
/*
 * Contract reporting the device operating system and whether Google Play services are available.
 */
namespace Elmedex.Atmo.Services.Abstract
{
    public interface IDeviceMapService
    {
        string DeviceOS();
        bool IsGooglePlayServiceAvailable();
        bool IsAndroidAndGooglePlayNotAvailable();
    }
}
