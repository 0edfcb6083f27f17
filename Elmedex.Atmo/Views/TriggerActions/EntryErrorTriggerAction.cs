/*
 * Sets an Entry's text color to AtmoColor.Black whenever the trigger fires.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.TriggerActions
{
    public class EntryErrorTriggerAction : TriggerAction<Entry>
    {
        protected override void Invoke(Entry sender)
        {
            sender.TextColor = AtmoColor.Black;
        }
    }
}
