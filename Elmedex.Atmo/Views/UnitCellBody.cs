/*
 * Empty view type: its constructor does nothing and it adds no members.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class UnitCellBody : View
    { 
        public UnitCellBody()
        {
        }
    }
}
