/*
 * Web view carrying requested URL and HTML as plain, non-bindable properties.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
	public class CustomWebView : WebView
	{
		public string RequestedUrl { get; set; }
		public string RequestedHtml { get; set; }

		public CustomWebView()
		{

		}
	}
}
