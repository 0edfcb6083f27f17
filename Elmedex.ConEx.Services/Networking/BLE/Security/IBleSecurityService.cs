/*
 * Declares pairing security kept per serial number: store, read and clear a pairing certificate,
 * build a certificate request, and create key exchanges, either anonymous or authenticated.
 */
namespace Elmedex.ConEx.Services.Networking.BLE.Security
{
    using Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges;
    using System.Diagnostics.CodeAnalysis;

    public interface IBleSecurityService
    {
        void SetPairingCertificate(string serialNumber, byte[] data);
        byte[] GetPairingCertificate(string serialNumber);
        void ClearPersistedData(string serialNumber);
        byte[] GenerateCertificateRequest(string serialNumber);

        IAnonymousKeyExchange CreateAnonymousKeyExchange();

        /// <summary>
        /// Follows the Try pattern: the bool says whether an authenticated exchange was created and
        /// written to exchange.
        /// </summary>
        bool TryCreateAuthenticatedKeyExchange(string serialNumber, out IAuthenticatedKeyExchange exchange);
    }
}
