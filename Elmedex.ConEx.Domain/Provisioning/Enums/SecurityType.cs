/*
 * One-byte network security kinds; values continue implicitly after Open, so WPA is 2, WEP 3 and
 * WPAEnterprise 4.
 */
namespace Elmedex.ConEx.Domain.Provisioning.Enums
{
    /// <summary>
    /// The type of security of the network.
    /// </summary>
    public enum SecurityType : byte
    {
        Invalid = 0,
		Open = 1,
        WPA,
        WEP,
        WPAEnterprise
    }
}
