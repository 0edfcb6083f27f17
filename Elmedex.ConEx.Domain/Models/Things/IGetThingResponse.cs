/*
 * Info, attributes and shadow of one thing, each settable.
 */
namespace Elmedex.ConEx.Domain.Models.Things
{
    public interface IGetThingResponse
    {
        ThingInfo Info { get; set; }

        ThingAttributes Thing { get; set; }

        ThingShadow Shadow { get; set; }
    }
}
