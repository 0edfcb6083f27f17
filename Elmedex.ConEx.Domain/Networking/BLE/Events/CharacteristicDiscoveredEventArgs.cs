using System;
namespace Elmedex.ConEx.Domain.Networking.BLE.Events
{
    /// <summary>
    /// Event args for the characteristic discovered event.
    /// </summary>
    public class CharacteristicDiscoveredEventArgs : EventArgs
    {
        public ICharacteristic Characteristic { get; set; }
        public CharacteristicDiscoveredEventArgs(ICharacteristic characteristic)
        {
            Characteristic = characteristic;
        }
    }
}
