/*
 * Base view model for one unit that wraps a stored AtmoUnit record and adds observable live state
 * for binding. Identity values (Id, serial number, name, location, list index) are read straight
 * from the stored unit. Mode, fan speed, dust level, lock, connection and editing state live in
 * fields and raise change notifications through SetProperty. The constructor subscribes to the
 * stored unit's change events so identity changes reach bound views. Subclasses supply the unit
 * and thing type and the typed Bluetooth or cloud connection objects.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Domain.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace Elmedex.Atmo.ViewModels.Unit
{
    /// <summary>
    /// Preserve with AllMembers keeps every member from being removed by the Xamarin linker, since
    /// bindings reach these properties only through reflection.
    /// </summary>
    [Preserve(AllMembers = true)]
    public abstract class AtmoUnitViewModel : BaseViewModel, IAtmoUnitViewModel
    {
        #region "Properties"

        private DateTime _lastConnectedDate;
        /// <summary>
        /// Subclasses may assign these protected fields directly, but doing so skips SetProperty,
        /// so bound views are not notified unless the subclass raises the change itself.
        /// </summary>
        protected OperatingMode _operatingMode;
        protected int _fanSpeed;
        protected int _dustLevel;
        protected bool _childLockEnabled;
        private ConnectionType _connectionType;
        private ConnectionState _connectionState;
        private bool _isLoading;
        private bool _isEditing;
        private ICommand _indoorAirQualityCommand;
        private ICommand _filtersCommand;
        private bool _hasRetriedWifi;
        /// <summary>
        /// Set once in the constructor and read by every identity property, so a null stored unit
        /// fails at the event subscription.
        /// </summary>
        protected readonly AtmoUnit _storedUnit;
        /// <summary>
        /// Starts as an empty list, so Schedules is not null until a caller assigns null.
        /// </summary>
        private IList<Schedule> _schedules = new List<Schedule>();

        #endregion

        #region "Public Properties"

        public AtmoUnit StoredUnit { get => _storedUnit; }
        /// <summary>
        /// The new modifier hides the BaseViewModel member: code holding a BaseViewModel reference
        /// sees the base value, not the stored unit's.
        /// </summary>
        public new Guid Id { get => _storedUnit.Id; }
        public string SerialNumber { get => _storedUnit.SerialNumber; }
        public new string Name { get => _storedUnit.Name; }
        public Location Location { get => _storedUnit.Location; }
        public int ListIndex { get => _storedUnit.ListIndex; }

        public abstract string ThingType { get; }

        public DateTime LastConnectedDate
        {
            get => _lastConnectedDate;
            set => SetProperty(ref _lastConnectedDate, value);
        }

        public virtual OperatingMode OperatingMode
        {
            get => _operatingMode;
            set => SetProperty(ref _operatingMode, value);
        }

        public virtual int FanSpeed
        {
            get => _fanSpeed;
            set => SetProperty(ref _fanSpeed, value);
        }

        public virtual int DustLevel
        {
            get => _dustLevel;
            set => SetProperty(ref _dustLevel, value);
        }

        public bool ChildLockEnabled
        {
            get => _childLockEnabled;
            set => SetProperty(ref _childLockEnabled, value);
        }

        public ConnectionType ConnectionType
        {
            get => _connectionType;
            set => SetProperty(ref _connectionType, value);
        }

        public ConnectionState ConnectionState
        {
            get => _connectionState;
            set => SetProperty(ref _connectionState, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool IsEditing
        {
            get => _isEditing;
            set => SetProperty(ref _isEditing, value);
        }

        public ICommand IndoorAirQualityCommand
        {
            get => _indoorAirQualityCommand;
            set => SetProperty(ref _indoorAirQualityCommand, value);
        }

        public ICommand FiltersCommand
        {
            get => _filtersCommand;
            set => SetProperty(ref _filtersCommand, value);
        }

        public bool HasRetriedWifi
        {
            get => _hasRetriedWifi;
            set => SetProperty(ref _hasRetriedWifi, value);
        }

        public IList<Schedule> Schedules
        {
            get => _schedules;
            set => SetProperty(ref _schedules, value);
        }

        /// <summary>
        /// Plain auto-property with no change notification, so bindings do not see later updates.
        /// </summary>
        public bool OpenedFromNotification { get; set; }

        #endregion

        public abstract AtmoUnitType UnitType { get; }

        /// <summary>
        /// For example, a stored unit whose CloudId is null or empty starts as Bluetooth, and any
        /// other value starts as Cloud; the state always starts as Connected.
        /// </summary>
        protected AtmoUnitViewModel(AtmoUnit storedUnit)
        {
            _storedUnit = storedUnit;
            _storedUnit.PropertyChanged += StoredUnit_PropertyChanged;
            ConnectionType = string.IsNullOrEmpty(_storedUnit.CloudId) ? ConnectionType.Bluetooth : ConnectionType.Cloud;
            ConnectionState = ConnectionState.Connected;
            LastConnectedDate = _storedUnit.LastConnected;
        }

        /// <summary>
        /// Each accessor returns this unit's connection object as the requested interface type,
        /// which must be a reference type.
        /// </summary>
        public abstract TConnected GetConnected<TConnected>() where TConnected : class, IConnectedAtmoUnit;
        public abstract TBleConnected GetBleConnected<TBleConnected>() where TBleConnected : class, IBleConnectedAtmoUnit;
        public abstract void SetBleConnected(IBleConnectedAtmoUnit unit);
        public abstract TCloudConnected GetCloudConnected<TCloudConnected>() where TCloudConnected : class, ICloudConnectedAtmoUnit;
        public abstract void SetCloudConnected(ICloudConnectedAtmoUnit unit);

        /// <summary>
        /// Forwards the stored unit's notifications under the same names, which works because these
        /// wrapper properties share their names with the stored unit's properties. Overrides should
        /// call this base method to keep identity changes reaching views.
        /// </summary>
        protected virtual void StoredUnit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Id):
                    OnPropertyChanged(nameof(Id));
                    break;

                case nameof(SerialNumber):
                    OnPropertyChanged(nameof(SerialNumber));
                    break;

                case nameof(Name):
                    OnPropertyChanged(nameof(Name));
                    break;

                case nameof(Location):
                    OnPropertyChanged(nameof(Location));
                    break;

                case nameof(ListIndex):
                    OnPropertyChanged(nameof(ListIndex));
                    break;

                // Any other stored-unit change is ignored here, so ConnectionType and
                // LastConnectedDate keep the values taken in the constructor.
                default:
                    break;
            }
        }
    }
}
