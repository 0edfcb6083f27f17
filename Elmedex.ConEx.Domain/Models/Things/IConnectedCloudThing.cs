/*
 * Cloud thing with a live connection: the cloud-side thing's members plus disconnect, the
 * Disconnected event and disposal.
 */
namespace Elmedex.ConEx.Domain.Models.Things
{
    public interface IConnectedCloudThing : ICloudThing, IThing, IConnectedThing
    {
    }
}
