/*
 * Simulates a characteristic that pushes value changes to subscribers. Notify replaces the stored
 * value and raises ValueUpdated immediately. Read raises the same event after a 100 ms delay, so a
 * read result arrives as a notification rather than as a return value. Subscribers read the new
 * bytes through Value on the characteristic passed in the event arguments.
 */
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Events;
using System;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    /// <summary>
    /// Mocks Notifying Characteristics that should notify at the speed of the mocked connection.
    /// </summary>
    public class MockNotifyCharacteristic : MockCharacteristic
    {
        private byte[] _value;

        public override event EventHandler<CharacteristicReadEventArgs> ValueUpdated = delegate { };

        public MockNotifyCharacteristic(MockBleService service) : base(service)
        {
        }

        /// <summary>
        /// The single-argument constructor leaves _value null until the first Notify.
        /// </summary>
        public MockNotifyCharacteristic(MockBleService service, byte[] initialValue) : this(service)
        {
            _value = initialValue;
        }

        public override byte[] Value => _value;

        /// <summary>
        /// Because of params, calling Notify() with no arguments stores an empty array.
        /// </summary>
        public void Notify(params byte[] value)
        {
            _value = value;

            ValueUpdated(this, new CharacteristicReadEventArgs(this));
        }

        /// <summary>
        /// async void: the caller cannot await the read; the result arrives only as a ValueUpdated
        /// event carrying whatever Value holds after the delay.
        /// </summary>
        public override async void Read(System.Threading.CancellationToken cancellationToken)
        {
            await Task.Delay(100); // Wait 100ms to mock actual notify speed
            ValueUpdated(this, new CharacteristicReadEventArgs(this));
        }
    }
}
