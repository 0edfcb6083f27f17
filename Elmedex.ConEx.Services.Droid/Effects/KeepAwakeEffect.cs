/*
 * Keeps the screen on while a page is shown by setting the KeepScreenOn window flag on the hosting
 * activity. Attaching turns the flag on and subscribes to the page's appearing and disappearing
 * events, which switch it on and off. Detaching unsubscribes but leaves the flag as it is.
 */
using System;
using System.Linq;
using Android.App;
using Android.Views;
using Elmedex.ConEx.Services.Droid.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportEffect(typeof(KeepAwakeEffect), "KeepAwake")]
namespace Elmedex.ConEx.Services.Droid.Effects
{
	/// <summary>
	/// Native Android implementation of the <see cref="Elmedex.ConEx.Services.Views.KeepAwake"/> Keep Awake Effect.
	/// </summary>
	public class KeepAwakeEffect : PlatformEffect
	{
		/// <summary>
		/// Held so OnDetached can unsubscribe from the same page; it stays null when the effect
		/// never subscribed.
		/// </summary>
		Page _page;

		protected override void OnAttached()
		{
			var enabled = (Views.KeepAwake)Element.Effects
			                                      .FirstOrDefault(x => x is Views.KeepAwake);
			if (enabled == null)
				return;

			_page = Element as Page;
			if (_page == null)
				throw new Exception("The KeepAwake effect can only be used on Page elements");

			_page.Appearing += Page_Appearing;
			_page.Disappearing += Page_Disappearing;

			SetKeepAwake(true);
		}

		protected override void OnDetached()
		{
			if (_page == null)
				return;

			_page.Disappearing -= Page_Disappearing;
			_page.Appearing -= Page_Appearing;
			_page = null;
		}

		void Page_Appearing(object sender, EventArgs e) =>
			SetKeepAwake(true);

		void Page_Disappearing(object sender, EventArgs e) =>
			SetKeepAwake(false);

		void SetKeepAwake(bool keepAwake)
		{
			try
			{
				// Nothing happens when the container's context is not an Activity or has no
				// window.
				var activity = Container.Context as Activity;
				if (keepAwake)
				{
					activity?.Window?.AddFlags(WindowManagerFlags.KeepScreenOn);
				}
				else
				{
					activity?.Window?.ClearFlags(WindowManagerFlags.KeepScreenOn);
				}
			}
			catch (ObjectDisposedException)
			{
				// Ignore reference error
			}
		}
	}
}
