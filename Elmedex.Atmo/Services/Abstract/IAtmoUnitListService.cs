/*
 * Contract for the service that keeps the shared list of purifier unit view models and their live
 * links: refreshing that list, waiting for a refresh or for a cloud connection, running Bluetooth
 * discovery, connecting cloud units, and managing their notification subscriptions.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Enums;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.Atmo.Views;
using Elmedex.ConEx.Domain.ViewModels;
using Autofac;
using Xamarin.Forms;

namespace Elmedex.Atmo.Services.Abstract
{
    public interface IAtmoUnitListService
    {
        bool NeedsRefreshed { get; set; }
        /// <summary>
        /// While true, TryStartBleDiscovery returns without scanning.
        /// </summary>
        bool IsProvisioning { get; set; }

        ObservableCollection<IAtmoUnitViewModel> Units { get; }

        Task RefreshAsync(CancellationToken token = default);
        /// <summary>
        /// Completes with whether the list holds any units once the running or next refresh ends,
        /// and faults if that refresh fails.
        /// </summary>
        Task<bool> WaitForRefresh(CancellationToken cancellationToken);
        /// <summary>
        /// Resolves false when the thing id is empty or unknown or the unit is not a cloud unit,
        /// true once it is connected.
        /// </summary>
        Task<bool> WaitForCloudUnitConnection(string thingId, CancellationToken cancellationToken);
        void AddProvisionedBleUnit(IBleConnectedAtmoUnit unit);
        IEnumerable<IBleConnectedAtmoUnit> GetBleConnectedUnits();

        Task DisconnectBleUnitsAsync();
        void TryStartBleDiscovery();
        void CancelBleDiscovery();

        void EnsureCloudUnitsConnected();

        Task ReconnectCloudUnit(IAtmoUnitViewModel unit, CancellationToken cancellationToken);

        Task SubscribeAllCloudUnitsToNotifications(CancellationToken cancellationToken = default);
        Task SubscribeCloudUnitToNotifications(IAtmoUnitViewModel unit, CancellationToken cancellationToken = default);
        Task UnsubscribeAllCloudUnitsFromNotifications(CancellationToken cancellationToken = default);
        Task UnsubscribeCloudUnitFromNotifications(IAtmoUnitViewModel unit, CancellationToken cancellationToken = default);
    }
}
