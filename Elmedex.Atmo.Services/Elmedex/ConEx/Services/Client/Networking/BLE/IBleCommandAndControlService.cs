/*
 * Declares two asynchronous Bluetooth commands: one sends a Wi-Fi reset to any connected BLE
 * device, the other sends a ushort button code to a connected Atmo unit. Both take a cancellation
 * token.
 */
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Networking.BLE;
using Elmedex.ConEx.Services.Networking.BLE;
using Elmedex.Atmo.Domain.Models.Things;

namespace Elmedex.ConEx.Services.Client.Networking.BLE
{
    public interface IBleCommandAndControlService
    {
		Task SendWifiResetAsync(IConnectedBleDevice bleDevice, CancellationToken cancellationToken);
		Task SendRemoteButtonPressAsync(IBleConnectedAtmoUnit atmoUnit, ushort button, CancellationToken cancellationToken);
	}
}
