/*
 * Contracts for a view model that wraps one Atmo unit. The non-generic interface exposes the
 * stored data, the connection type and state, and UI flags such as loading and editing. It reaches
 * the unit's live link through generic getters and through setters for the BLE and cloud
 * connections. The generic interface fixes the three connection types and exposes them as typed
 * properties. This lets callers use a specific unit family without casting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.ConEx.Domain.Models;

namespace Elmedex.Atmo.ViewModels.Unit
{
    public interface IAtmoUnitViewModel : IAttachable, INotifyPropertyChanged, IDisposable
    {
        AtmoUnit StoredUnit { get; }

        Guid Id { get; }

        string SerialNumber { get; }

        string Name { get; }

        Location Location { get; }

        int ListIndex { get; }

        DateTime LastConnectedDate { get; }

        OperatingMode OperatingMode { get; }

        int FanSpeed { get; }

        int DustLevel { get; }

        bool ChildLockEnabled { get; }

        string ThingType { get; }

        ConnectionType ConnectionType { get; set; }

        ConnectionState ConnectionState { get; set; }

        AtmoUnitType UnitType { get; }
        
        bool IsLoading { get; set; }

        bool IsEditing { get; set; }

        bool HasRetriedWifi { get; set; }

        bool OpenedFromNotification { get; set; }

        IList<Schedule> Schedules { get; set; }

        /// <summary>
        /// The type parameter lets callers request a concrete connection type; it must be a
        /// reference type that implements IConnectedAtmoUnit.
        /// </summary>
        TConnected GetConnected<TConnected>() where TConnected : class, IConnectedAtmoUnit;

        TBleConnected GetBleConnected<TBleConnected>() where TBleConnected : class, IBleConnectedAtmoUnit;

        void SetBleConnected(IBleConnectedAtmoUnit unit);

        TCloudConnected GetCloudConnected<TCloudConnected>() where TCloudConnected : class, ICloudConnectedAtmoUnit;

        void SetCloudConnected(ICloudConnectedAtmoUnit unit);

        ICommand IndoorAirQualityCommand { get; set; }

        ICommand FiltersCommand { get; set; }
    }

    /// <summary>
    /// The constraints make TCloudConnected and TBleConnected subtypes of TConnected, so either
    /// link can be used wherever the shared TConnected type is expected.
    /// </summary>
    public interface IAtmoUnitViewModel<TConnected, TCloudConnected, TBleConnected> : IAtmoUnitViewModel
        where TConnected : class, IConnectedAtmoUnit
        where TCloudConnected : class, TConnected, ICloudConnectedAtmoUnit
        where TBleConnected : class, TConnected, IBleConnectedAtmoUnit
    {
        TBleConnected BleConnected { get; set; }

        TCloudConnected CloudConnected { get; set; }

        /// <summary>
        /// Connected has only a getter here, unlike the settable BleConnected and CloudConnected.
        /// </summary>
        TConnected Connected { get; }
    }
}
