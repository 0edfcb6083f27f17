/*
 * Four provisioning steps with explicit values 0 to 3, numbered in the order listed.
 */
namespace Elmedex.Atmo.Shared
{
    public enum ProvisioningStep
    {
        ConnectingToNetwork = 0,
        ConnectingToCloud = 1,
        SecuringConnection = 2,
        Pairing = 3,
    }
}
