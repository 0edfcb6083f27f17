/*
 * An Entry subtype that adds no members, so as shown it behaves like Entry.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views {
    public class SelectableText : Entry {
    }
}
