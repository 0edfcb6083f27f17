using System;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.Atmo.Domain.Networking.BLE.FirmwareUpdate.Models;

namespace Elmedex.Atmo.Services.Networking.BLE
{
	/// <summary>
	/// Bluetooth Firmware Update Service.  Defines the service used to trigger the process of updating
	/// the app and radio firmware on a smart product.
	/// </summary>
    public interface IBleFirmwareUpdateService
    {
	    /// <summary>
	    /// Downloads the app firmware image and updates the firmware on the smart product.
	    /// </summary>
	    /// <param name="bleDevice">Connected device</param>
	    /// <param name="applicationImageHex">Application firmware HEX file</param>
	    /// <param name="cancellationToken">Cancellation token</param>
	    /// <param name="progress">Optional progress reporting delegate</param>
	    /// <returns>Async Task</returns>
	    Task UpdateApplicationFirmwareAsync(IConnectedBleDevice bleDevice, string applicationImageHex, CancellationToken cancellationToken, IProgress<FirmwareUpdateProgress> progress = default(IProgress<FirmwareUpdateProgress>));

	    /// <summary>
	    /// Downloads the radio firmware image and updates the firmware on the smart product SoC.
	    /// </summary>
	    /// <param name="bleDevice">Connected device</param>
	    /// <param name="radioImageHex">Radio firmware HEX file</param>
	    /// <param name="cancellationToken">Cancellation token</param>
	    /// <param name="progress">Optional progress reporting delegate</param>
	    /// <returns>Async Task</returns>
	    Task UpdateRadioFirmwareAsync(IConnectedBleDevice bleDevice, string radioImageHex, CancellationToken cancellationToken, IProgress<FirmwareUpdateProgress> progress = default(IProgress<FirmwareUpdateProgress>));

	    /// <summary>
	    /// Downloads the application and radio firmware images and updates the firmware on the smart product.
	    /// </summary>
	    /// <param name="bleDevice">Connected device</param>
	    /// <param name="applicationImageHex">Application firmware HEX file</param>
	    /// <param name="radioImageHex">Radio firmware HEX file</param>
	    /// <param name="cancellationToken">Cancellation token</param>
	    /// <param name="progress">Optional progress reporting delegate</param>
	    /// <returns>Async Task</returns>
	    Task UpdateAppAndRadioFirmwareAsync(IConnectedBleDevice bleDevice,
		    string applicationImageHex,
		    string radioImageHex,
		    CancellationToken cancellationToken,
		    IProgress<FirmwareUpdateProgress> progress = default(IProgress<FirmwareUpdateProgress>));
    }
}
