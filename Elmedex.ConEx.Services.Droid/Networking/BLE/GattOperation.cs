/*
 * Base for one GATT request whose outcome is reported later by a callback. ExecuteAsync waits both
 * for the subclass's Execute task and for a completion source that SetStatus, the timeout or
 * cancellation settles. Only a successful completion yields true. Each retry is a Clone with the
 * count raised by one.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Android.Bluetooth;

using Java.Util;

namespace Elmedex.ConEx.Services.Droid.Networking.BLE
{
    public abstract class GattOperation
    {
        #region Constants

        const int MaximumRetries = 10;
        const int TimeoutMillis = 2000;

        #endregion

        #region Fields

        protected readonly int _cloneCount;
        readonly TaskCompletionSource<bool> _taskCompletionSource;
        protected readonly CancellationToken _cancellationToken;

        #endregion

        #region Methods

        protected GattOperation(CancellationToken cancellationToken, int cloneCount = 0)
        {
            _cancellationToken = cancellationToken;
            _cloneCount = cloneCount;

            _taskCompletionSource = new TaskCompletionSource<bool>();

            // An already cancelled token marks the operation cancelled at once. Register would
            // also run the callback immediately, but TrySetCanceled makes the second call
            // harmless.
            if (_cancellationToken != default(CancellationToken))
            {
                if (_cancellationToken.IsCancellationRequested)
                    Cancel();

                _cancellationToken.Register(() => Cancel());
            }

        }

        public async Task<bool> ExecuteAsync()
        {
            try
            {
                // WhenAll faults or cancels if either task does, so a failed status, a timeout and
                // a cancellation all return false.
                await Task.WhenAll(_taskCompletionSource.Task, Execute());
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool IsCancelled { get; private set; }

        protected void Complete()
        {
            _taskCompletionSource.TrySetResult(true);
        }

        protected void Fail()
        {
            _taskCompletionSource.TrySetException(new Exception("Operation failed"));
        }

        public void SetStatus(GattStatus status)
        {
            if (status == GattStatus.Success)
            {
                Complete();
            }
            else
            {
                Fail();
            }
        }

        public virtual bool ShouldRetry()
        {
            // With MaximumRetries at 10, operations with clone counts 0 through 9 may retry, so an
            // operation runs at most 11 times; a cancelled one never retries.
            return !IsCancelled && _cloneCount < MaximumRetries;
        }

        protected abstract Task Execute();

        protected void BeginTimeout()
        {
            // The continuation runs whether the delay finishes or is cancelled. Fail takes effect
            // only while the completion source is still open, so an operation settled within 2000
            // ms is unaffected.
            Task.Delay(TimeoutMillis, _cancellationToken).ContinueWith(t =>
            {
                Fail();
            });
        }

        protected void Cancel()
        {
            IsCancelled = true;
            _taskCompletionSource.TrySetCanceled();
        }

        public abstract GattOperation Clone();
        public abstract bool IsMatch(string address, UUID uuid);

        #endregion
    }
}
