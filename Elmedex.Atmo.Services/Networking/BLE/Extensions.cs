/*
 * Adds IsProtected, which tells whether a service's Guid is one of five fixed service UUIDs.
 */
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    public static class Extensions
    {
        public static bool IsProtected(this IService service)
        {
            // Each string is parsed with ToGuid on every call; any service id outside these five
            // returns false.
            return service.Id == "04315200-0000-FFFF-2621-3775EDC659AD".ToGuid() ||
                service.Id == "04315300-0000-FFFF-2621-3775EDC659AD".ToGuid() ||
                service.Id == "04315210-0000-FFFF-2621-3775EDC659AD".ToGuid() ||
                service.Id == "04311003-0000-FFFF-2621-3775EDC659AD".ToGuid() ||
                service.Id == "04311002-0000-FFFF-2621-3775EDC659AD".ToGuid();
        }
    }
}
