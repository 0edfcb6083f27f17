/*
 * Turns an HTML fragment into plain text: Html.FromHtml parses the tags and ToString drops the
 * styling, so "H<sub>2</sub>O" becomes "H2O".
 */
using Elmedex.Atmo.Services.Abstract;
using Android.Text;

namespace Elmedex.Atmo.Droid.Services
{
    public class HTMLSubscriptServiceAndroid : IHTMLSubscriptService
    {
        public HTMLSubscriptServiceAndroid()
        {
        }

        public string HTMLToString(string text)
        {
                return Html.FromHtml(text).ToString();
        }
    }
}
