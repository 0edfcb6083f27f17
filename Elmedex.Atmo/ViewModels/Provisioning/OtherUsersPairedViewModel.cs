/*
 * Holds a count of other users, set once in the constructor and exposed read-only as NumOtherUsers
 * for binding.
 */
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.Atmo.ViewModels.Provisioning
{
    public class OtherUsersPairedViewModel : BaseViewModel
    {
        private readonly int _numOtherUsers;

        public int NumOtherUsers => _numOtherUsers;

        public OtherUsersPairedViewModel(int numOtherUsers)
        {
            _numOtherUsers = numOtherUsers;
        }
    }
}
