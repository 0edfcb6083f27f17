/*
 * Mirrors a unit's live connection into the base view model, choosing between a cloud link and a
 * Bluetooth link. Assigning CloudConnected or BleConnected moves event handlers from the old link
 * to the new one, raises a change for Connected, and then recomputes connection type, connection
 * state and the mirrored operating mode, fan speed, dust level, child lock and last-connected
 * date. Events from the links feed back in: property changes refresh single values, a Bluetooth
 * disconnect clears that link, and cloud connectivity or firmware-update status changes
 * re-evaluate the connection state. The stored unit record gets a fresh timestamp through the
 * stored-units service when links connect or drop.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Things;
using Elmedex.ConEx.Domain.Models.Things;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Elmedex.Atmo.ViewModels.Unit
{
    /// <summary>
    /// The type parameters tie the cloud and Bluetooth link types to one connected type, so
    /// Connected can hand back either link as TConnected.
    /// </summary>
    public abstract class AtmoUnitViewModel<TConnected, TCloudConnected, TBleConnected>
        : AtmoUnitViewModel, IAtmoUnitViewModel<TConnected, TCloudConnected, TBleConnected>
        where TConnected : class, IConnectedAtmoUnit
        where TCloudConnected : class, TConnected, ICloudConnectedAtmoUnit
        where TBleConnected : class, TConnected, IBleConnectedAtmoUnit
    {
        #region Fields

        private readonly IStoredAtmoUnitsService _storedUnitsService;
        private TCloudConnected _cloudConnected;
        private TBleConnected _bleConnected;

        #endregion

        #region Public Properties

        public TCloudConnected CloudConnected
        {
            get => _cloudConnected;
            set
            {
                var oldValue = _cloudConnected;

                // SetProperty reports a change only when the value differs, so assigning the same
                // link again does not subscribe its handlers a second time.
                if (SetProperty(ref _cloudConnected, value))
                {
                    // Unsubscribe on a cloud link also disposes it, so the replaced link is not
                    // usable after this.
                    Unsubscribe(oldValue);
                    Subscribe(_cloudConnected);
                    OnPropertyChanged(nameof(Connected));
                }

                // This runs on every assignment, even an unchanged one, so the cloud state and
                // stored timestamp are re-evaluated each time.
                OnCloudUnitConnectionChanged();
            }
        }
        public TBleConnected BleConnected
        {
            get => _bleConnected;
            set
            {
                var oldValue = _bleConnected;

                if (SetProperty(ref _bleConnected, value))
                {
                    Unsubscribe(oldValue);
                    Subscribe(_bleConnected);
                    OnPropertyChanged(nameof(Connected));
                }

                // A non-null link marks the unit as Bluetooth and Connected and stores the device
                // id and current UTC time. Null only sets Disconnected and leaves ConnectionType
                // unchanged.
                if (BleConnected != null)
                {
                    ConnectionType = ConnectionType.Bluetooth;
                    ConnectionState = ConnectionState.Connected;
                    StoredUnit.BluetoothId = BleConnected.BleDevice.Id;
                    StoredUnit.LastConnected = DateTime.UtcNow;
                    _storedUnitsService.UpdateIfFound(StoredUnit);
                }
                else
                {
                    ConnectionState = ConnectionState.Disconnected;
                }

                UpdateUnitProperties();
            }
        }
        /// <summary>
        /// Prefers the cloud link unless it reports not connected while a Bluetooth link exists.
        /// For example, cloud present but IsConnected false with a Bluetooth link gives the
        /// Bluetooth link; no cloud link gives the Bluetooth link, which may be null.
        /// </summary>
        public TConnected Connected
        {
            get
            {
                if (CloudConnected != null)
                {
                    if (!CloudConnected.IsConnected &&
                        BleConnected != null)
                    {
                        return BleConnected;
                    }

                    return CloudConnected;
                }

                return BleConnected;
            }
        }

        #endregion

        protected AtmoUnitViewModel(IStoredAtmoUnitsService storedUnitsService,
            AtmoUnit storedUnit)
            : base(storedUnit)
        {
            _storedUnitsService = storedUnitsService;
        }

        /// <summary>
        /// Each mirrored value keeps its previous value when Connected is null. The only exception
        /// is the last-connected date, which falls back to the stored unit.
        /// </summary>
        protected virtual void UpdateUnitProperties()
        {
            SetOperatingMode();
            SetFanSpeed();
            SetDustLevel();
            SetLastConnectedDate();
            SetChildLockEnabled();
        }

        /// <summary>
        /// The as-cast returns null when the active link does not implement T.
        /// </summary>
        public override T GetConnected<T>()
        {
            return Connected as T;
        }

        public override T GetBleConnected<T>()
        {
            return BleConnected as T;
        }

        /// <summary>
        /// A unit that is not a TBleConnected becomes null here, and the setter then treats it as a
        /// disconnect.
        /// </summary>
        public override void SetBleConnected(IBleConnectedAtmoUnit unit)
        {
            BleConnected = unit as TBleConnected;
        }

        public override T GetCloudConnected<T>()
        {
            return CloudConnected as T;
        }

        public override void SetCloudConnected(ICloudConnectedAtmoUnit unit)
        {
            CloudConnected = unit as TCloudConnected;
        }

        private void SetOperatingMode()
        {
            if (Connected != null)
            {
                OperatingMode = Connected.OperatingMode;
            }
        }

        private void SetFanSpeed()
        {
            if (Connected != null)
            {
                FanSpeed = Connected.FanSpeed;
            }
        }

        private void SetDustLevel()
        {
            if (Connected != null)
            {
                DustLevel = Connected.DustLevel;
            }
        }

        private void SetChildLockEnabled()
        {
            if (Connected != null)
            {
                ChildLockEnabled = Connected.ChildLockEnabled;
            }
        }

        /// <summary>
        /// Acts only when ConnectionType is Cloud. An Updating, Downloading or Pending firmware
        /// update takes priority over IsConnected, so a connected unit that is mid-update shows
        /// FirmwareUpdating.
        /// </summary>
        private void SetCloudConnectionState()
        {
            if (ConnectionType == ConnectionType.Cloud)
            {
                if (CloudConnected != null)
                {
                    if (CloudConnected.FirmwareUpdate.Status == FirmwareUpdateStatus.Updating ||
                    CloudConnected.FirmwareUpdate.Status == FirmwareUpdateStatus.Downloading ||
                    CloudConnected.FirmwareUpdate.Status == FirmwareUpdateStatus.Pending)
                    {
                        ConnectionState = ConnectionState.FirmwareUpdating;
                    }
                    else if (CloudConnected.IsConnected)
                    {
                        ConnectionState = ConnectionState.Connected;
                    }
                    else
                    {
                        ConnectionState = ConnectionState.Disconnected;
                    }
                }
                else
                {
                    ConnectionState = ConnectionState.Disconnected;
                }
            }
        }

        /// <summary>
        /// The cloud link's own timestamp is used only while the type is Cloud and a cloud link
        /// exists.
        /// </summary>
        private void SetLastConnectedDate()
        {
            if (ConnectionType == ConnectionType.Cloud && CloudConnected != null)
            {
                LastConnectedDate = CloudConnected.LastConnected;
            }
            else
            {
                LastConnectedDate = StoredUnit.LastConnected;
            }
        }

        /// <summary>
        /// A cloud link gets both the shared value handler and the cloud-specific connectivity
        /// handler, plus its firmware-update and disconnect events.
        /// </summary>
        protected virtual void Subscribe(TCloudConnected cloudConnected)
        {
            if (cloudConnected != null)
            {
                cloudConnected.PropertyChanged += Connected_PropertyChanged;
                cloudConnected.PropertyChanged += CloudConnected_PropertyChanged;
                cloudConnected.FirmwareUpdate.PropertyChanged += FirmwareUpdate_PropertyChanged;
                cloudConnected.Disconnected += CloudConnected_Disconnected;
            }
        }

        /// <summary>
        /// Detaches the same handlers as Subscribe and then disposes the link.
        /// </summary>
        protected virtual void Unsubscribe(TCloudConnected cloudConnected)
        {
            if (cloudConnected != null)
            {
                cloudConnected.PropertyChanged -= Connected_PropertyChanged;
                cloudConnected.PropertyChanged -= CloudConnected_PropertyChanged;
                cloudConnected.FirmwareUpdate.PropertyChanged -= FirmwareUpdate_PropertyChanged;
                cloudConnected.Disconnected -= CloudConnected_Disconnected;
                cloudConnected.Dispose();
            }
        }

        protected virtual void Subscribe(TBleConnected bleConnected)
        {
            if (bleConnected != null)
            {
                bleConnected.PropertyChanged += Connected_PropertyChanged;
                bleConnected.Disconnected += BleConnected_Disconnected;
            }
        }

        /// <summary>
        /// Unlike the cloud version, this does not dispose the Bluetooth link.
        /// </summary>
        protected virtual void Unsubscribe(TBleConnected bleConnected)
        {
            if (bleConnected != null)
            {
                bleConnected.PropertyChanged -= Connected_PropertyChanged;
                bleConnected.Disconnected -= BleConnected_Disconnected;
            }
        }

        protected virtual void CloudConnected_Disconnected(object sender, EventArgs e)
        {
            OnCloudUnitConnectionChanged();
        }

        private void CloudConnected_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ICloudConnectedAtmoUnit.IsConnected))
            {
                OnCloudUnitConnectionChanged();
            }
        }

        private void FirmwareUpdate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Status")
            {
                SetCloudConnectionState();
            }
        }

        /// <summary>
        /// The disconnect time is recorded before clearing. Setting BleConnected to null then
        /// detaches the handlers and sets Disconnected through the setter.
        /// </summary>
        protected virtual void BleConnected_Disconnected(object sender, EventArgs e)
        {
            StoredUnit.LastConnected = DateTime.UtcNow;
            _storedUnitsService.UpdateIfFound(StoredUnit);
            BleConnected = default;
        }

        /// <summary>
        /// Only these four property names refresh a value; every other name is ignored.
        /// </summary>
        protected virtual void Connected_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(OperatingMode):
                    SetOperatingMode();
                    break;

                case nameof(DustLevel):
                    SetDustLevel();
                    break;

                case nameof(FanSpeed):
                    SetFanSpeed();
                    break;
                case nameof(ChildLockEnabled):
                    SetChildLockEnabled();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Reconciles links when cloud connectivity changes. Example: a Bluetooth-connected unit
        /// whose cloud link becomes connected has its Bluetooth link cleared, which briefly sets
        /// Disconnected. The type then switches to Cloud, and SetCloudConnectionState at the end
        /// sets it back to Connected.
        /// </summary>
        private void OnCloudUnitConnectionChanged()
        {
            if (CloudConnected != null)
            {
                if (CloudConnected.IsConnected && BleConnected is IBleConnectedAtmoUnit units)
                {
                    // The link is cleared before the disconnect starts, so its Disconnected event
                    // no longer reaches this view model.
                    BleConnected = default;
                    // The disconnect is started on the thread pool and not awaited, so this method
                    // returns before it completes.
                    Task.Run(units.DisconnectAsync);
                }

                if (ConnectionType == ConnectionType.Bluetooth && CloudConnected.IsConnected)
                {
                    ConnectionType = ConnectionType.Cloud;
                }

                // The timestamp is refreshed whenever a cloud link exists, including when that
                // link reports a disconnect.
                StoredUnit.LastConnected = DateTime.UtcNow;
                _storedUnitsService.UpdateIfFound(StoredUnit);
                UpdateUnitProperties();
            }

            // This runs even without a cloud link, so a Cloud-type unit that loses its link is
            // shown as Disconnected.
            SetCloudConnectionState();
        }
    }
}
