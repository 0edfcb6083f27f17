/*
 * Cloud-side thing carrying a type, id and broker, plus the same info, attributes and shadow as
 * IGetThingResponse, and metrics; every member is settable.
 */
using System.Collections.Generic;

namespace Elmedex.ConEx.Domain.Models.Things
{
    public interface ICloudThing : IThing
    {
        string ThingType { get; set; }
        string ThingId { get; set; }
        string Broker { get; set; }
        ThingAttributes Thing { get; set; }
        ThingShadow Shadow { get; set; }
        ThingInfo Info { get; set; }
        List<MetricItem> Metrics { get; set; }
    }
}
