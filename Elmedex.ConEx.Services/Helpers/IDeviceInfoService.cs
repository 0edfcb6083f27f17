/*
 * Exposes the device model and an identifier for the device.
 */
namespace Elmedex.ConEx.Services.Helpers
{
    public interface IDeviceInfoService
    {
        string GetModel();

        string GetDeviceId();
    }
}
