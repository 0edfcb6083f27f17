/*
 * Declares a disposable key exchange: share local public data, then derive the shared key from the
 * peer's public data.
 */
namespace Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges
{
    using System;

    public interface IKeyExchange : IDisposable
    {
        string Algorithm { get; }

        byte[] GetPublicData();
        byte[] CalculateSharedKey(byte[] externalPublicData);
    }
}
