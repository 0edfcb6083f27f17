/*
 * Tracks whether one characteristic is ready. Initialize runs the Initializer and marks the state
 * ready, Dispose runs the Disposer and clears it, and this cycle can repeat.
 */
using System;
using System.Threading;

namespace Elmedex.ConEx.Domain.Networking.BLE
{
    public class CharacteristicState : IDisposable
    {
        private bool disposedValue;

        public CharacteristicState() { }

        #region Properties
        public string CharacteristicId { get; set; }
        public ICharacteristic Characteristic { get; set; }
        public Action<CharacteristicState, CancellationToken> Initializer { get; set; }

        public void Initialize(CharacteristicProtectionLevel protectionLevel, CancellationToken token)
        {
            // Runs only when every flag in ProtectionLevel is also set in the given level. For
            // example, ProtectionLevel A|B with A passed gives A, not A|B, so nothing happens. A
            // ProtectionLevel with no flags set always passes.
            if ((ProtectionLevel & protectionLevel) == ProtectionLevel)
            {
                //we allow entering the method again to initialize after disposal
                Initializer?.Invoke(this, token);
                IsReady = true;
                disposedValue = false;
            }
        }
        public Action<CharacteristicState> Disposer { get; set; }
        public CharacteristicProtectionLevel ProtectionLevel { get; set; }
        public bool IsReady { get; private set; }
        #endregion

        #region Implicit conversions
        /// <summary>
        /// A null state or one that is not ready converts to false, so callers can write if
        /// (state).
        /// </summary>
        public static implicit operator bool(CharacteristicState state)
            => state?.IsReady == true;
        #endregion

        #region IDisposable Support
        protected virtual void Dispose(bool disposing)
        {
            // Only the first Dispose after an Initialize runs the Disposer. Later calls do nothing
            // until the next Initialize.
            if (!disposedValue)
            {
                if (disposing)
                {
                    //UNSUBSCRIBE
                    Disposer?.Invoke(this);
                    IsReady = false;
                    Characteristic = null;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
