/*
 * Bluetooth unit contract that adds anonymous and authenticated key exchange, pairing with a
 * physical access challenge, and an authentication flag to the common unit controls.
 */
using System;

namespace Elmedex.Atmo.Domain.Models.Things
{
    using System.Threading;
    using System.Threading.Tasks;
    using Elmedex.ConEx.Domain.Models.Things;

    public interface IBleConnectedAtmoUnit : IConnectedAtmoUnit, IConnectedBluetoothThing
    {
        /// <summary>
        /// When a timeout is omitted, it arrives as default(TimeSpan), which is TimeSpan.Zero.
        /// </summary>
        Task PerformAnonymousKeyExchangeAsync(CancellationToken cancellationToken, TimeSpan timeout = default);

        /// <summary>
        /// Reports success as a bool, whereas the anonymous exchange returns a plain Task.
        /// </summary>
        Task<bool> TryPerformAuthenticatedKeyExchangeAsync(CancellationToken cancellationToken, TimeSpan timeout = default);

        /// <summary>
        /// Both challenge callbacks are optional and default to null.
        /// </summary>
        Task PerformAuthenticationPairingAsync(
            CancellationToken cancellationToken,
            Action onPhysicalAccessChallengeInitiated = null,
            Action onPhysicalAccessChallengeCompleted = null,
            TimeSpan timeout = default);

        bool IsAuthenticated { get; set; }

        Task<bool> IsAuthenticationSupported(CancellationToken cancellationToken);
    }
}
