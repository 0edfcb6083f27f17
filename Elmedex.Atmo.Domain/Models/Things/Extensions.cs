/*
 * Sends a remote button press to a connected unit and waits for the unit's properties to confirm
 * it. SendRemoteButtonPress subscribes to PropertyChanged and sends the press. It then waits up to
 * five seconds for the caller's check to pass. ToggleOperatingMode builds that check from the
 * unit's current operating mode.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.Atmo.Domain.Enums;

namespace Elmedex.Atmo.Domain.Models.Things
{
	public static class Extensions
	{
		public async static Task SendRemoteButtonPress(this IConnectedAtmoUnit unit, Func<CancellationToken, Task> sendButtonPress, Func<bool> isComplete, CancellationToken cancellationToken)
		{
			TaskCompletionSource<bool> buttonPressTcs = new TaskCompletionSource<bool>();

			// Assigned null first so the lambda can remove itself by reference.
			PropertyChangedEventHandler propertyChangedHandler = null;
			propertyChangedHandler = (object sender, PropertyChangedEventArgs e) =>
			{
				// Checked only when a property changes, never before the press.
				if (isComplete())
				{
					unit.PropertyChanged -= propertyChangedHandler;
					buttonPressTcs.TrySetResult(true);
				}
			};

			// Cancellation unsubscribes and cancels the wait, so awaiting the task below throws
			// instead of timing out.
			CancellationTokenRegistration cancellationRegistration = cancellationToken.Register(() =>
			{
				unit.PropertyChanged -= propertyChangedHandler;
				buttonPressTcs.TrySetCanceled();
			});

			try
			{
				unit.PropertyChanged += propertyChangedHandler;

				await sendButtonPress(cancellationToken);

				if (
					await Task.WhenAny(
						buttonPressTcs.Task,
						Task.Delay(5000)) 
					== buttonPressTcs.Task)
				{
					await buttonPressTcs.Task;
				}
				else
				{
					unit.PropertyChanged -= propertyChangedHandler;
					buttonPressTcs.TrySetCanceled();

					throw new TimeoutException("Timed out sending remote button press");
				}
			}
			finally
			{
				cancellationRegistration.Dispose();
			}
		}

		public async static Task<OperatingMode> ToggleOperatingMode(this IConnectedAtmoUnit unit, OperatingMode desiredOperatingMode, Func<CancellationToken, Task> sendButtonPress, CancellationToken cancellationToken)
		{
			Func<bool> isOperatingMode = () => unit.OperatingMode == desiredOperatingMode,
				isNotOperatingMode = () => unit.OperatingMode != desiredOperatingMode,
				operatingModeComplete = isOperatingMode;

			// If the unit is already in the desired mode, completion means leaving it, so the
			// press still has a change to confirm.
			if (operatingModeComplete())
			{
				operatingModeComplete = isNotOperatingMode;
			}

			await unit.SendRemoteButtonPress(sendButtonPress, operatingModeComplete, cancellationToken);

			return unit.OperatingMode;
		}
	}
}
