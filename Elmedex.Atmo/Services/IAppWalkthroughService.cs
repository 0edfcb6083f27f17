using System.Threading;
using System.Threading.Tasks;

namespace Elmedex.Atmo.Services
{
    public interface IAppWalkthroughService
    {
        /// <summary>
        /// Handles the display and middle-action of the app walthrough page
        /// </summary>
        Task HandleAppWalkthroughAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Resets the 24 window for the next display of walkthrough.
        /// </summary>
        void UpdateLastSeen();
    }
}
