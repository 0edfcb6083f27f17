/*
 * Exception whose message names the missing characteristic UUID and the service searched; the
 * constructor takes the service UUID first.
 */
using System;

namespace Elmedex.ConEx.Domain.Exceptions.BLE
{
    public class CharacteristicNotFoundException : Exception
    {
        public CharacteristicNotFoundException(string serviceUuid, string characteristicUuid)
            : base(string.Format("Unable to find characteristic with UUID {0} on service with UUID {1}", characteristicUuid, serviceUuid))
        {
        }
    }
}
