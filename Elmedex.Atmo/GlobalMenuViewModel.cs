/*
 * Declares an empty view model whose constructor does nothing.
 */
namespace Elmedex.Atmo {
    public class GlobalMenuViewModel {
        public GlobalMenuViewModel() {
        }
    }
}
