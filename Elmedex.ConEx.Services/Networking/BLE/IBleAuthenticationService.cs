/*
 * Declares sending authentication messages to a connected Bluetooth LE device, either one-way or
 * waiting for a reply.
 */
namespace Elmedex.ConEx.Services.Networking.BLE
{
    using Elmedex.ConEx.Domain.Authentication.Enums;
    using Elmedex.ConEx.Domain.Authentication.Models;
    using Elmedex.ConEx.Domain.Networking.BLE;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IBleAuthenticationService
    {
        Task SendAsync(IConnectedBleDevice bleDevice, AuthenticationMessage message, CancellationToken cancellationToken);
        /// <summary>
        /// expectedResponseMessageType names the reply type the caller waits for; the timeout
        /// defaults to TimeSpan.Zero, and the cancellation token is required.
        /// </summary>
        Task<AuthenticationMessage> SendAndReceiveAsync(IConnectedBleDevice bleDevice, AuthenticationMessage message, AuthenticationMessageType expectedResponseMessageType, CancellationToken cancellationToken, TimeSpan timeout = default);
    }
}
