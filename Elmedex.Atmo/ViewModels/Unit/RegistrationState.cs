/*
 * Registration states of a unit, where Initializing has the implicit value 0 and so is the
 * default.
 */
namespace Elmedex.Atmo.ViewModels.Unit
{
    public enum RegistrationState
    {
        Initializing,
        NotRegistered,

        RegistrationReceived,
        Covered,
        Expired,
        Error,
        WarrantyNull
    }
}
