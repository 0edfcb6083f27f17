/*
 * Runs a Bluetooth firmware update for one connected unit while its page is shown. Two seconds
 * after the page appears, the Update command runs PerformUpdate, and leaving the page cancels it
 * if it is still running. PerformUpdate reads the unit's serial number and versions, asks the
 * cloud firmware service for the newest release for that hardware version, downloads the app and
 * radio images that release lists, and flashes whichever were found. It then disconnects, waits
 * for the reboot and reconnects by serial number through ReconnectAsync. Flash progress is passed
 * through Progress_ProgressChanged into the bindable Progress property.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Services.Networking.BLE;
using Elmedex.Atmo.Services.Things;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Navigation;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.ConEx.Services.Persistence;
using Elmedex.ConEx.Services.Things;
using Xamarin.Forms;

namespace Elmedex.Atmo.PageModels.Unit.Details
{
	public class FirmwareUpdatePageModel : AtmoPageModel
	{
		/// <summary>
		/// Backing fields for the bindable properties below; SetProperty stores the value and
		/// raises change notification.
		/// </summary>
		private bool _isUpdating;
		private double _progress;
		private string _status;

		private readonly ICloudFirmwareService _firmwareService;
		private readonly IBluetoothAtmoUnitsService _bluetoothAtmoUnitsService;
		private readonly IBleDeviceInformationService _deviceInfoService;
		private readonly IBleFirmwareUpdateService _firmwareUpdateService;
		private readonly ILogger _logger;
		private readonly IBleConnectedAtmoUnit _atmoUnit;

		/// <summary>
		/// Virtual so a subclass can turn off Log output.
		/// </summary>
		protected virtual bool IsVerbose => true;

		public override string AnalyticsSection => "todo";

		public override string AnalyticsDetail => "todo";

		public bool IsUpdating
		{
			get { return _isUpdating; }
			set { SetProperty(ref _isUpdating, value); }
		}

		public double Progress
		{
			get { return _progress; }
			set { SetProperty(ref _progress, value); }
		}

		public string Status
		{
			get { return _status; }
			set { SetProperty(ref _status, value); }
		}

		public IAsyncCommand Update { get; private set; }

		public FirmwareUpdatePageModel(
			INavigator navigator,
			IAlertService alertService,
			IAnalyticsService analyticsService,
			IReplicatedContentService contentService,
			IAsyncCommandFactory createCommand,
			ICloudFirmwareService firmwareService,
			IBluetoothAtmoUnitsService bluetoothAtmoUnitsService,
			IBleDeviceInformationService deviceInfoService,
			IBleFirmwareUpdateService firmwareUpdateService,
			ILogger logger,
			IBleConnectedAtmoUnit atmoUnit)
			: base(
				navigator,
				alertService,
				analyticsService,
				contentService)
		{
			_firmwareService = firmwareService;
			_bluetoothAtmoUnitsService = bluetoothAtmoUnitsService;
			_firmwareUpdateService = firmwareUpdateService;
			_deviceInfoService = deviceInfoService;
			_logger = logger;
			_atmoUnit = atmoUnit;

			// The factory wraps PerformUpdate, which receives the command parameter and the
			// CancellationToken that the command supplies.
			this.Update = createCommand.Invoke(this.PerformUpdate);
		}

		public override void OnAppearing(
			object sender,
			EventArgs e)
		{
			base.OnAppearing(sender, e);

			// let the page appear before starting
			Task.Delay(2000).ContinueWith(t => 
			{
				((ICommand)Update).Execute(null);
			});
		}

		public override void OnDisappearing(
			object sender,
			EventArgs e)
		{
			// Cancel is called only when a run is in progress; otherwise leaving the page just
			// does the base work.
			if (Update.IsExecuting)
			{
				Update.Cancel();
			}
			base.OnDisappearing(sender, e);
		}

		private async Task PerformUpdate(
			object parameter,
			CancellationToken cancellationToken)
		{
			// retrieve device info
			string serialNumber = await _deviceInfoService.RetrieveSerialNumberAsync(_atmoUnit.BleDevice, cancellationToken);
			// The reads run one after another on the same connected unit, each with the command's
			// token.
			string hwVersion = await _atmoUnit.GetHardwareVersionAsync(cancellationToken);
			var appFwVersion = await _atmoUnit.GetFirmwareVersionAsync(cancellationToken);
			var radioFwVersion = await _atmoUnit.GetRadioFirmwareVersionAsync(cancellationToken);

			// find latest fw build that matches the hw version
			var firmwareReleases = await _firmwareService.GetFirmwareReleasesAsync("sky", hwVersion);
			// Sorting by release date puts the newest release first, so FirstOrDefault below picks
			// it; if the service returns null, the null-conditional keeps it null.
			firmwareReleases = firmwareReleases?.OrderByDescending(x => x.FirmwareReleaseDate);
			// The version the unit is running now is derived from its hardware, app and radio
			// versions, so it can be compared with a release version.
			var newestPackageVersion = await _firmwareService.CalculateRecipeVersionAsync(hwVersion, (string)appFwVersion, (string)radioFwVersion);
			var latestFirmwareRelease = firmwareReleases?.FirstOrDefault();
			// If no release exists for this hardware version, the run ends without touching the
			// unit.
			if (latestFirmwareRelease == null)
			{
				return;
			}
			if (latestFirmwareRelease != null && latestFirmwareRelease.FirmwareVersion == newestPackageVersion)
			{
				// device is already on latest FW
				return;
			}

			// retrieve latest build meta data files
			var firmwareReleaseFiles = await _firmwareService.GetFirmwareReleaseFilesAsync("sky", latestFirmwareRelease.FirmwareReleaseId, true);
			// Each lookup returns the first file with that type code, or null when the release has
			// none.
			var appFwMetadata = firmwareReleaseFiles.FirstOrDefault(x => x.TypeCode == "app");
			var radioFwMetadata = firmwareReleaseFiles.FirstOrDefault(x => x.TypeCode == "radio");

			// setup update progress
			var progress = new Progress<Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Models.FirmwareUpdateProgress>();
			// The handler is attached before any flash call so that every report reaches the
			// Progress property.
			progress.ProgressChanged += Progress_ProgressChanged;

			// download build files if available
			string appFwImage = null;
			string radioFwImage = null;
			// An image is downloaded only if the release lists it, so an image left null means
			// that part is not flashed.
			if (appFwMetadata != null)
			{
				appFwImage = await _firmwareService.DownloadFirmwareImageAsync(appFwMetadata.Url);
			}
			if (radioFwMetadata != null)
			{
				radioFwImage = await _firmwareService.DownloadFirmwareImageAsync(radioFwMetadata.Url);
			}

			// perform firmware update
			if (appFwImage != null && radioFwImage != null)
			{
				// Both images use the combined call, and a single image uses its own call. With
				// neither image, flashing is skipped, but the unit is still disconnected and
				// reconnected.
				await _firmwareUpdateService.UpdateAppAndRadioFirmwareAsync(_atmoUnit.BleDevice, appFwImage, radioFwImage, cancellationToken, progress);
			}
			else if (appFwImage != null)
			{
				await _firmwareUpdateService.UpdateApplicationFirmwareAsync(_atmoUnit.BleDevice, appFwImage, cancellationToken, progress);
			}
			else if (radioFwImage != null)
			{
				await _firmwareUpdateService.UpdateRadioFirmwareAsync(_atmoUnit.BleDevice, radioFwImage, cancellationToken, progress);
			}

			// disconnect
			await _atmoUnit.DisconnectAsync();

			// wait for it to reboot and reconnect
			await Task.Delay(TimeSpan.FromSeconds(60));
			// The unit is found again by its serial number because it reboots after flashing and
			// the old connection was closed.
			var reconnected = await ReconnectAsync(serialNumber, cancellationToken);

			// check fw versions
			var newAppFwVersion = await reconnected.GetFirmwareVersionAsync(cancellationToken);
			var newRadioFwVersion = await reconnected.GetRadioFirmwareVersionAsync(cancellationToken);
			// True when each image was either absent from the release or now reports the version
			// given in its metadata.
			if ((appFwMetadata == null || appFwMetadata.Version == (string)newAppFwVersion) && (radioFwMetadata == null || radioFwMetadata.Version == (string)newRadioFwVersion))
			{
			}
		}

		int progress;
		private void Progress_ProgressChanged(object sender, Atmo.Domain.Networking.BLE.FirmwareUpdate.Models.FirmwareUpdateProgress e)
		{
			// The report's value is scaled by 100 and truncated; 0.427 gives 42. The bindable
			// Progress gets the raw value.
			progress = (int)(e.Progress * 100);
			Progress = e.Progress;
		}

		/// <summary>
		/// Each failure waits 10 seconds and calls itself again with one retry fewer. With the
		/// default of 7 that makes up to 8 attempts, and the last exception is rethrown.
		/// </summary>
		private async Task<IBleConnectedAtmoUnit> ReconnectAsync(string serialNumber, CancellationToken cancellationToken = default, int numRetries = 7)
		{
			try
			{
				// Discovery is narrowed to the unit with this serial number, so the same unit is
				// reconnected.
				var nearestThing = await _bluetoothAtmoUnitsService.DiscoverNearestThingAsync(cancellationToken, serialNumber);
				var connectedThing = await _bluetoothAtmoUnitsService.ConnectAsync(nearestThing);
				return connectedThing;
			}
			catch (Exception ex)
			{
				if (numRetries > 0)
				{
					// wait for 10 seconds and try again
					await Task.Delay(TimeSpan.FromSeconds(10));
					return await ReconnectAsync(serialNumber, cancellationToken, --numRetries);
				}

				throw ex;
			}
		}

		/// <summary>
		/// Because of the Conditional attribute, calls to Log are compiled only in DEBUG builds,
		/// and each message is prefixed with the short time.
		/// </summary>
		[Conditional("DEBUG")]
		protected void Log(string message)
		{
			if (IsVerbose) _logger.Debug($"{DateTime.Now:t} {message}");
		}

		[Conditional("DEBUG")]
		protected void Log(string message, byte[] data)
		{
		}
	}
}
