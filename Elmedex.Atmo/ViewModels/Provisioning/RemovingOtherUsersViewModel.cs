/*
 * Empty view model with no state beyond what BaseViewModel provides.
 */
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Provisioning
{
    public class RemovingOtherUsersViewModel : BaseViewModel
    {
    }
}
