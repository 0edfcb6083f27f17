/*
 * Base for unit pages that react to the unit losing its connection. While the page is visible it
 * listens for the connected unit's Disconnected event. On that event it stops listening and pops
 * the navigation stack to its root on the main thread. Once the pop has finished, it shows either
 * a reconnect-over-Bluetooth alert or a cloud-offline alert. Alerts are skipped when the app
 * suppresses disconnect messages, or when a unit that appeared as Bluetooth still has a live cloud
 * connection.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Alerts;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Domain.Models.Things;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Helpers;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit
{
    public abstract class ConnectedUnitPageModel<T> : AtmoPageModel where T : class, IAtmoUnitViewModel
    {
        /// <summary>
        /// Static in a generic type, so one semaphore is shared by all page models with the same T;
        /// it lets only one pop-to-root run at a time when several pages see a disconnect.
        /// </summary>
        private static SemaphoreSlim _disconnectedSemaphore = new SemaphoreSlim(1, 1);
        protected readonly IDeviceHelper _deviceHelper;
        private readonly Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> _createConnectToBluetoothAlertModel;
        private readonly Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> _createCloudUnitOfflineAlertModel;

        protected readonly T _atmoUnit;
        public T AtmoUnit { get { return _atmoUnit; } }
        private IConnectedAtmoUnit _connected;
        /// <summary>
        /// Connection type captured on appearing; it decides whether the handler checks for a
        /// remaining cloud connection.
        /// </summary>
        private Elmedex.Atmo.Domain.Enums.ConnectionType _connectionType;

       
        public ConnectedUnitPageModel(
            INavigator navigator,
        IAlertService alertService,
        IAnalyticsService analyticsService,
        T atmoUnit,
        IDeviceHelper deviceHelper,
        IReplicatedContentService replicatedContentService,
        Func<IAtmoUnitViewModel, ConnectToBluetoothAlertViewModel> createConnectToBluetoothAlertModel,
        Func<IAtmoUnitViewModel, CloudUnitOfflineAlertViewModel> createCloudUnitOfflineAlertModel)
            : base(navigator, alertService, analyticsService, replicatedContentService)
        {
            _atmoUnit = atmoUnit;
            _deviceHelper = deviceHelper;
            _createConnectToBluetoothAlertModel = createConnectToBluetoothAlertModel;
            _createCloudUnitOfflineAlertModel = createCloudUnitOfflineAlertModel;
        }


        public override void OnAppearing(object sender, EventArgs e)
        {
            base.OnAppearing(sender, e);

            

            if(_atmoUnit != null)
            {
                _connectionType = _atmoUnit.ConnectionType;
                // The connected view is fetched again on each appearance; if there is none, no
                // disconnect handling happens during this visit.
                _connected = _atmoUnit.GetConnected<IConnectedAtmoUnit>();
                if(_connected != null)
                {
                    _connected.Disconnected += ConnectedUnit_Disconnected;
                }
            }
        }

        public override void OnDisappearing(object sender, EventArgs e)
        {
            base.OnDisappearing(sender, e);
            if (_connected != null)
            {
                // Mirrors the subscription in OnAppearing so a hidden page does not react; a later
                // appearance subscribes again.
                _connected.Disconnected -= ConnectedUnit_Disconnected;
            }
        }

        protected virtual async void ConnectedUnit_Disconnected(object sender, EventArgs e)
        {
                     
            try
            {
                if (_connected != null)
                {
                    // Removed first so that one appearance handles at most one disconnect, even if
                    // the event fires again.
                    _connected.Disconnected -= ConnectedUnit_Disconnected;
                }



                // Completed once the pop has finished on the main thread, so the alert below is
                // shown on the root page.
                var drawerPageModelTcs = new TaskCompletionSource<bool>();
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await _disconnectedSemaphore.WaitAsync();

                        await _navigator.PopToRootAsync();

                        drawerPageModelTcs.TrySetResult(true);

                    }
                    finally
                    {
                        _disconnectedSemaphore.Release();
                    }
                });

                // These early returns still leave the queued pop in place; only the alert is
                // skipped.
                if (((App)Application.Current).IsSuppressDisconnectMessages)
                {
                    return;
                }

                if (_connectionType == Elmedex.Atmo.Domain.Enums.ConnectionType.Bluetooth)
                {
                    var bluetoothConnected = _atmoUnit.GetCloudConnected<ICloudConnectedAtmoUnit>();
                    if (bluetoothConnected != null && bluetoothConnected.IsConnected)
                    {
                        return;
                    }
                }

                await drawerPageModelTcs.Task;

                // The alert is chosen by the unit's current connection type, while the cloud check
                // above used the type captured on appearing.
                if (_atmoUnit.ConnectionType == Elmedex.Atmo.Domain.Enums.ConnectionType.Bluetooth)
                {
                    var alertPageModel = _createConnectToBluetoothAlertModel(_atmoUnit);
                    ShowAlert(alertPageModel);
                }
                else
                {
                    var alertPageModel = _createCloudUnitOfflineAlertModel(_atmoUnit);
                    ShowAlert(alertPageModel);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
