/*
 * A View subtype with no members; as shown it holds no state of its own.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views {
    public class ConnectingAnimation : View {
    }
}
