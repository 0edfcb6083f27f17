/*
 * Key exchange with no prior trust between the two sides: each side's public data is its
 * ephemeral key plus fresh random data.
 */
namespace Elmedex.ConEx.Services.Networking.BLE.Security.KeyExchanges
{
    public interface IAnonymousKeyExchange : IKeyExchange
    {
    }
}
