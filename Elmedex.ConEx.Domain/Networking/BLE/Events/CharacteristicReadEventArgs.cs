/*
 * Event data carrying the characteristic that a read event refers to, set through the constructor.
 */
using System;

namespace Elmedex.ConEx.Domain.Networking.BLE.Events
{
    public class CharacteristicReadEventArgs : EventArgs
    {
        public ICharacteristic Characteristic { get; set; }

        public CharacteristicReadEventArgs(ICharacteristic characteristic)
        {
            Characteristic = characteristic;
        }
    }
}
