/*
 * IsEnabled accepts Open and WPA, and also WEP unless disableWep is set; every other type gives
 * false. IsSecure is true for every type except Open, including WEP.
 */
namespace Elmedex.ConEx.Domain.Provisioning.Enums
{
    public static class SecurityTypeExtensions
    {
        public static bool IsEnabled(this SecurityType securityType, bool disableWep = false) =>
            securityType == SecurityType.Open ||
            securityType == SecurityType.WPA ||
            ((!disableWep) && securityType == SecurityType.WEP);

        public static bool IsSecure(this SecurityType securityType) => (securityType != SecurityType.Open);
    }
}
