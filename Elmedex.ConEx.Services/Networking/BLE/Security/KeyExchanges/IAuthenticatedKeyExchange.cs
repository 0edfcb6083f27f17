/*
 * Key exchange between sides that already paired: the public data is signed with the persistent
 * key stored at pairing, so the other side can check who sent it.
 */
namespace Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges
{
    public interface IAuthenticatedKeyExchange : IKeyExchange
    {
    }
}
