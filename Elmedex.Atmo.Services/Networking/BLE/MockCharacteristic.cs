/*
 * In-memory characteristic that forwards writes and value reads to its owning MockBleService,
 * keyed by its Uuid. Read and Notify raise ValueUpdated with the characteristic itself, and
 * subscribers then fetch Value, which asks the service for the current bytes. StartUpdates and
 * StopUpdates do nothing, and most capability properties throw NotImplementedException.
 */
using System;
using System.Threading;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Events;
using Elmedex.ConEx.Services.Networking.BLE;

namespace Elmedex.Atmo.Services.Networking.BLE
{
    public class MockCharacteristic : ICharacteristic, IDisposable
    {
        protected readonly MockBleService _service;

        public MockCharacteristic(MockBleService service)
        {
            _service = service;
        }

        /// <summary>
        /// Virtual, so a subclass can replace how updates are raised; the empty delegate removes
        /// the need for a null check.
        /// </summary>
        public virtual event EventHandler<CharacteristicReadEventArgs> ValueUpdated = delegate { };

        public void StartUpdates(CancellationToken cancellationToken)
        {
        }

        public void StopUpdates(CancellationToken cancellationToken)
        {
        }

        #region ICharacteristic implementation

        public virtual void Read(CancellationToken cancellationToken)
        {
            // No data is fetched here; the bytes come only when a handler reads Value.
            ValueUpdated(this, new CharacteristicReadEventArgs(this));
        }

        public virtual void Write(byte[] data, CancellationToken cancellationToken)
        {
            // Uuid must be set before writing, since it selects the service's write handler.
            _service.DataWritten(Uuid, data);
        }

        public Guid Id => Uuid.ToGuid();

        /// <summary>
        /// Settable, so the owning service can assign it in an object initializer.
        /// </summary>
        public string Uuid { get; set; }

        /// <summary>
        /// Evaluated on every access, so the result reflects the service's read handler at that
        /// moment.
        /// </summary>
        public virtual byte[] Value => _service.ReadValue(Uuid);

        public string StringValue => throw new NotImplementedException();

        public object NativeCharacteristic => throw new NotImplementedException();

        public CharacteristicPropertyType Properties => throw new NotImplementedException();

        public bool CanRead => throw new NotImplementedException();

        public bool CanUpdate => throw new NotImplementedException();

        public bool CanWrite => throw new NotImplementedException();

        public bool CanIndicate => throw new NotImplementedException();

        /// <summary>
        /// Raises the same event as Read; subscribers then read Value for the bytes.
        /// </summary>
        public void Notify()
        {
            ValueUpdated(this, new CharacteristicReadEventArgs(this));
        }

        public void Dispose()
        {
        }

        public void StartIndication(CancellationToken cancellationToken)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
