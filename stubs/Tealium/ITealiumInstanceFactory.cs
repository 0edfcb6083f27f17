// Stands in for Tealium.ITealiumInstanceFactory (Tealium analytics library): the platform's
// maker of tracking instances, handed to TealiumInstanceManager.
namespace Tealium
{
    public interface ITealiumInstanceFactory
    {
        ITealium CreateInstance(TealiumConfig config);
    }
}
