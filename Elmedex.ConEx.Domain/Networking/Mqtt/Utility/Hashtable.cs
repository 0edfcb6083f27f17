/*
 * An untyped key-value map whose indexer throws KeyNotFoundException for a missing key.
 */
using System.Collections.Generic;

namespace Elmedex.ConEx.Domain.Networking.Mqtt.Utility
{
    public class Hashtable : Dictionary<object, object>
    {
    }
}
