/*
 * Builds URLs that list things, either filtered only by type or with flags choosing which sections
 * each item carries; the reply is a list of CloudThing.
 */
using System.Collections.Generic;
using Elmedex.ConEx.Domain.Models.Things;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public static class GetThings
    {
        public static string BuildUrl(string thingType)
        {
            // A null thingType drops the query and returns the bare "things".
            return thingType == null ? "things" : "things?thingType=" + thingType;
        }

        public static string BuildUrl(string thingType, bool includeInfo, bool includeAttributes, bool includeShadow, bool includeMetrics)
        {
            var infoRepresentation   = includeInfo.ToString().ToLower();
            var thingRepresentation  = includeAttributes.ToString().ToLower();
            var shadowRepresentation = includeShadow.ToString().ToLower();
            var metricsRepresentation = includeMetrics.ToString().ToLower();
            // Each flag becomes lowercase true or false. Unlike the other overload, a null
            // thingType here still yields "thingType=" with an empty value.
            return "things?thingType=" + thingType + "&info=" + infoRepresentation + "&thing=" + thingRepresentation + "&shadow=" + shadowRepresentation + "&metrics=" + metricsRepresentation;
        }

        public class Response : List<CloudThing>
        {
        }
    }
}
