/*
 * Wraps one BLE service. Attach checks the service id against ServiceId, lets the subclass fill a
 * fresh characteristic list, ties all later work to one cancellation source, then enables
 * characteristics. EnableCharacteristics starts discovery and waits up to 30 seconds for Attached.
 * Each discovered characteristic that matches a registered state is initialized, and once every
 * state needed by CurrentProtectionLevel is ready, Attached fires and may start a background sync.
 * Cancelling the source, Detach or Dispose tears down the states and the service, raises Detached
 * and resets the level to None, so Attach must run before anything that needs the service.
 */
using Elmedex.ConEx.Domain.Exceptions.BLE;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Domain.Networking.BLE.Events;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Elmedex.ConEx.Services.Networking.BLE
{
    public abstract class BleServiceWrapperBase : IBleServiceWrapper
    {
        #region Private Fields
        /// <summary>
        /// The attached service; null before Attach and after Detach, which makes it the
        /// attached/not-attached flag for every other member.
        /// </summary>
        private IService                        _service;
        /// <summary>
        /// Rebuilt on each Attach by SetupCharacteristicStates; IsAttached reads readiness from it
        /// and discovery looks states up in it by id.
        /// </summary>
        private List<CharacteristicState>       _characteristics;
        /// <summary>
        /// Registration of OnCancelled on the token; Detach disposes it first so that its own
        /// Cancel call does not call back into Detach.
        /// </summary>
        private CancellationTokenRegistration   _cancellationTokenRegistration;
        private bool                            _disposed;
        #endregion Private Fields

        #region Public Properties
        public abstract string ServiceId { get; }
        #endregion Public Properties

        #region Public Methods
        public abstract Task<bool> SyncStateAsync(int timeout = 30000);
        #endregion Public Methods

        #region Protected Methods
        /// <summary>
        /// Subclasses add one CharacteristicState per characteristic they use; it is called on a
        /// new list every Attach, before discovery starts.
        /// </summary>
        protected abstract void SetupCharacteristicStates(List<CharacteristicState> characteristics);
        #endregion Protected Methods

        #region Public Events
        public event EventHandler<CharacteristicProtectionLevel> Attached;
        public event EventHandler Detached;
        public event EventHandler<Exception> SyncErrorDetected;
        #endregion Public Events

        #region Public Properties
        /// <summary>
        /// When true, OnAttached starts SyncState right after raising Attached.
        /// </summary>
        public bool AutoSyncState { get; set; }
        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// True when no registered state whose level bits all lie within protectionLevel is still
        /// not ready; states with other bits are ignored, so asking for a narrower level can
        /// succeed while others are pending.
        /// </summary>
        public virtual bool IsAttached(CharacteristicProtectionLevel protectionLevel)
        {
            if (protectionLevel.Equals(CharacteristicProtectionLevel.None))
            {
                // no additional characteristics required
                return true;
            }

            // Without a service no other level counts as attached; this also avoids reading the
            // list, which Detach clears together with the service.
            if(_service == null)
            {
                return false;
            }

            var rv = _characteristics.Find((x) => 
            {
                return ((x.ProtectionLevel & protectionLevel) == x.ProtectionLevel) && (x.IsReady == false);
            });

            return rv == null;
        }

        /// <summary>
        /// Checks the given service, or the attached one when none is given, by comparing its Id
        /// text with ServiceId ignoring case.
        /// </summary>
        public virtual bool CanAttach(IService service = null)
        {
            var serviceToChech = service ?? _service;

            if (serviceToChech == null)
            {
                return false;
            }

            return serviceToChech.Id.ToString().Equals(ServiceId, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Ends when Attached or Detached fires, or at once if already attached at
        /// CurrentProtectionLevel, with no timeout. After Detach the level is None, for
        /// which IsAttached is always true, so the wait ends immediately.
        /// </summary>
        public virtual async Task WaitForConnect()
        {
            TaskCompletionSource<bool> tsc = new TaskCompletionSource<bool>();

            EventHandler<CharacteristicProtectionLevel> onAttached = new EventHandler<CharacteristicProtectionLevel>((object sender, CharacteristicProtectionLevel CharacteristicProtectionLevel) =>
            {
                tsc.TrySetResult(true);
            });

            EventHandler onDetached = new EventHandler((object sender, EventArgs EventArgs) =>
            {
                tsc.TrySetResult(false);
            });

            // Handlers are subscribed before the check so an attach happening between check and
            // await is not missed; TrySetResult lets the first event win.
            Attached += onAttached;
            Detached += onDetached;

            try
            {
                if (IsAttached(CurrentProtectionLevel))
                {
                    tsc.TrySetResult(true);
                }

                await tsc.Task;
            }
            finally
            {
                Attached -= onAttached;
                Detached -= onDetached;
            }
        }

        /// <summary>
        /// Throws unless CanAttach accepts the service. A different service first detaches the old
        /// one, raising Detached; the same service is reused.
        /// </summary>
        public virtual async Task Attach(IService service, CancellationToken cancellationToken = default(CancellationToken), CharacteristicProtectionLevel protection = CharacteristicProtectionLevel.All)
        {
            if (CanAttach(service) == false)
            {
                throw new Exception("Cannot attach to this service.");
            }

            if (_service != service)
            {
                if (_service != null)
                {
                    Detach();
                }
                _service = service;
            }

            // The previous registration, source and states are released before they are replaced.
            _cancellationTokenRegistration.Dispose();
            CancellationSource?.Dispose();

            if (_characteristics != null)
            {
                foreach (var item in _characteristics)
                {
                    item.Dispose();
                }
            }

            // A new source is made on every call; linked to the caller's token when one is given,
            // so cancelling that token detaches this wrapper through OnCancelled.
            if (cancellationToken == default(CancellationToken))
            {
                CancellationSource = new CancellationTokenSource();
            }
            else
            {
                CancellationSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            }

            // The list is built before the cancel registration and discovery so discovered
            // characteristics find their states.
            _characteristics = new List<CharacteristicState>();
            
            SetupCharacteristicStates(_characteristics);

            // If the token is already cancelled, Register runs OnCancelled at once, Detach clears
            // the service, and EnableCharacteristics then throws.
            _cancellationTokenRegistration = CancellationSource.Token.Register(OnCancelled);

            await EnableCharacteristics(protection);
        }
        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// For subclasses before using a characteristic: returns at once when the level is ready,
        /// otherwise runs discovery for it.
        /// </summary>
        protected virtual async Task EnsureAccess(CharacteristicProtectionLevel protection = CharacteristicProtectionLevel.All)
        {
            if (IsAttached(protection))
            {
                return;
            }

            await EnableCharacteristics(protection);
        }

        /// <summary>
        /// Attempt to enable the characteristics.
        /// </summary>
        /// <returns>The EnableCharacteristics.</returns>
        /// <param name="protection">Protection.</param>
        public virtual async Task EnableCharacteristics(CharacteristicProtectionLevel protection = CharacteristicProtectionLevel.All)
        {
            ThrowIfNoService();

            EventHandler<CharacteristicProtectionLevel> onAttached;
            // The token becomes only the task's AsyncState; completion comes from the Attached
            // handler, the ready check or the expiration below.
            TaskCompletionSource<CharacteristicProtectionLevel> tsc = new TaskCompletionSource<CharacteristicProtectionLevel>(CancellationSource.Token);
            onAttached = new EventHandler<CharacteristicProtectionLevel>((object sender, CharacteristicProtectionLevel e) =>
            {
                // Completes only when the level reported by Attached contains every requested bit.
                if ((e & protection) == protection)
                {
                    tsc.TrySetResult(e);
                }
            });

            // Removing before adding keeps repeated calls from subscribing the handler twice.
            _service.CharacteristicDiscovered -= OnCharacteristicDiscovered;
            _service.CharacteristicDiscovered += OnCharacteristicDiscovered;

            Attached += onAttached;

            try
            {
                if (IsAttached(protection))
                {
                    tsc.TrySetResult(protection);
                }
                else
                {
                    // Bits are added before discovery because OnCharacteristicDiscovered
                    // initializes states with this level and OnCharacteristicAttached checks
                    // readiness against it.
                    CurrentProtectionLevel = CurrentProtectionLevel | protection;

                    _service.DiscoverCharacteristics();

                    // Returns when Attached completes the source or after 30 seconds; on timeout
                    // the source fails with BleConnectionException, which the await below
                    // rethrows.
                    await SetExpiration(tsc, 30000, "Enable Characteristics", src =>
                    {
                        src.TrySetException(new BleConnectionException("Unbonded connection."));
                    });
                }

                await tsc.Task;
            }
            finally
            {
                Attached -= onAttached;
            }
        }

        /// <summary>
        /// Order matters: the registration is disposed before Cancel so OnCancelled does not
        /// re-enter. Repeated calls find everything cleared and only raise Detached again.
        /// </summary>
        public virtual void Detach()
        {
            _cancellationTokenRegistration.Dispose();

            if (CancellationSource != null && !CancellationSource.IsCancellationRequested)
            {
                CancellationSource.Cancel();
            }

            if (_characteristics != null)
            {
                foreach (var item in _characteristics)
                {
                    item.Dispose();
                }
                _characteristics = null;
            }

            if (_service != null)
            {
                _service.Dispose();
                _service = null;
            }

            Detached?.Invoke(this, new EventArgs());
            CurrentProtectionLevel =  CharacteristicProtectionLevel.None;
        }

        /// <summary>
        /// Runs SyncStateAsync on the thread pool and reports any exception through
        /// SyncErrorDetected instead of to the caller.
        /// </summary>
        public virtual void SyncState(int timeout = 30000)
        {
            Task.Run(async () =>
            {
                try
                {
                    await SyncStateAsync(timeout);
                }
                catch (Exception ex)
                {
                    OnSyncErrorDetected(ex);
                }
            });
        }

        protected virtual void OnSyncErrorDetected(Exception ex)
        {
            SyncErrorDetected?.Invoke(this, ex);
        }

        /// <summary>
        /// Replaced on each Attach; its token goes to every characteristic's Initialize, and
        /// cancelling it detaches the wrapper.
        /// </summary>
        protected CancellationTokenSource CancellationSource { get; private set; }
        /// <summary>
        /// Protection bits accumulated by EnableCharacteristics; Detach resets them to None.
        /// </summary>
        protected CharacteristicProtectionLevel CurrentProtectionLevel { get; private set; }

        /// <summary>
        /// Case-insensitive lookup by id; null when nothing matches or the list has been cleared.
        /// </summary>
        protected virtual CharacteristicState GetCharacteristic(string characteristicId)
        {
            CharacteristicState rv = null;

            if (_characteristics != null)
            {
                rv = _characteristics.Find((item) =>
                {
                    return item.CharacteristicId.Equals(characteristicId, StringComparison.CurrentCultureIgnoreCase);
                });
            }

            return rv;
        }

        protected virtual void ThrowIfNoService()
        {
            if (_service == null)
            {
                throw new Exception("Must be attached to the service.");
            }
        }

        /// <summary>
        /// Raises Attached only once all states needed by the accumulated level are ready, so
        /// earlier discoveries raise nothing.
        /// </summary>
        protected virtual void OnCharacteristicAttached(CharacteristicState characteristic)
        {
            if (IsAttached(CurrentProtectionLevel))
            {
                OnAttached(CurrentProtectionLevel);
            }
        }

        protected virtual void OnAttached(CharacteristicProtectionLevel protectionLevel)
        {
            Attached?.Invoke(this, protectionLevel);

            if (AutoSyncState)
            {
                SyncState();
            }
        }

        /// <summary>
        /// Ignores discoveries after cancellation and characteristics with no registered state;
        /// otherwise binds the characteristic to its state and initializes it with the current
        /// level and token.
        /// </summary>
        protected virtual void OnCharacteristicDiscovered(object sender, CharacteristicDiscoveredEventArgs e)
        {
            if (CancellationSource != null && !CancellationSource.IsCancellationRequested)
            {
                var characteristic = GetCharacteristic(e.Characteristic.Id.ToString());
                if (characteristic != null)
                {
                    characteristic.Characteristic = e.Characteristic;
                    characteristic.Initialize(CurrentProtectionLevel, CancellationSource.Token);
                    OnCharacteristicAttached(characteristic);
                }
            }
        }

        protected virtual void OnCancelled()
        {
            Detach();
        }

        /// <summary>
        /// Waits for the source or the delay, whichever comes first. On timeout it fails the source
        /// with "Task timeout " plus context, or hands it to action instead.
        /// </summary>
        protected async Task SetExpiration<T>(TaskCompletionSource<T> tsc, int timeout, string context = "", Action<TaskCompletionSource<T>> action = null)
        {
            var ret = await Task.WhenAny(tsc.Task, Task.Delay(timeout));

            if (ret != tsc.Task)
            {
                if (action == null)
                {
                    tsc.SetException(new TimeoutException("Task timeout " + context));
                }
                else
                {
                    action(tsc);
                }
            }
        }

        protected virtual void OnDetach()
        {
            Detach();
        }

        /// <summary>
        /// The token cancels itself after the given milliseconds.
        /// </summary>
        protected CancellationToken CreateTimeoutToken(int milliseconds)
        {
            var cancellationTokenSource = new CancellationTokenSource(milliseconds);
            return cancellationTokenSource.Token;
        }

        #endregion Protected Methods

        #region IDisposable Members

        /// <summary>
        /// _disposed makes teardown run once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    OnDetach();
                    OnDispose();
                    CancellationSource?.Dispose();
                }
                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Events are cleared after OnDetach, so the Detached raised during disposal still reaches
        /// subscribers.
        /// </summary>
        protected virtual void OnDispose()
        {
            Detached = null;
            Attached = null;
            SyncErrorDetected = null;
        }

        #endregion IDisposable Members
    }
}
