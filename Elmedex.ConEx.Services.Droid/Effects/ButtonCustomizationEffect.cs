/*
 * Applies the ButtonCustomization effect's text alignment, padding and all-caps setting to the
 * native Android button once, when the effect is attached. Nothing runs on later property changes.
 * Alignment is turned into gravity flags, and padding is converted from density-independent units
 * to pixels.
 */
using System.Linq;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Elmedex.ConEx.Services.Droid.Effects;
using Elmedex.ConEx.Services.Views;
using AndroidX.AppCompat.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Button = Android.Widget.Button;
using Application = Android.App.Application;
using TextAlignment = Xamarin.Forms.TextAlignment;

[assembly: ExportEffect(typeof(ButtonCustomizationEffect), "ButtonCustomization")]

namespace Elmedex.ConEx.Services.Droid.Effects
{
	/// <summary>
	/// Native Android implementation of the <see cref="ButtonCustomization"/> Button Customization Effect.
	/// </summary>
	public class ButtonCustomizationEffect : PlatformEffect
	{
		#region Override Methods
		
		protected override void OnAttached()
		{
			var effect = (ButtonCustomization)Element.Effects
													 .FirstOrDefault(x => x is ButtonCustomization);
			if (effect == null)
				return;
			
			// Center is kept for any alignment not matched below. Start and End are combined with
			// Center so the text moves horizontally while staying vertically centred, following
			// the layout direction.
			GravityFlags gravity = GravityFlags.Center;
			switch (effect.TextAlignment)
			{
				case TextAlignment.Start: //Starting coordinate space, left to right or right to left (respectively) 
					gravity = GravityFlags.Start | GravityFlags.Center;
					break;
				case TextAlignment.Center: // Center text column in view
					gravity = GravityFlags.Center;
					break;
				case TextAlignment.End: //Ending coordinate space, left to right or right to left (respectively)
					gravity = GravityFlags.End | GravityFlags.Center;
					break;
			}

			// Multiplying by Density gives pixels, truncated toward zero. On a 2.625 density
			// screen a padding of 10 becomes 26 pixels.
			var metrics = Application.Context.Resources.DisplayMetrics;
			var leftPadding = (int)(metrics.Density * effect.Padding.Left);
			var topPadding = (int)(metrics.Density * effect.Padding.Top);
			var rightPadding = (int)(metrics.Density * effect.Padding.Right);
			var bottomPadding = (int)(metrics.Density * effect.Padding.Bottom);

			
			#region Android
			var button = Control as Button;
			if (button != null)
			{
				button.Gravity = gravity;
				
				// A padding of all zeros is read as not set, so the native default padding is
				// kept.
				if (effect.Padding != default(Thickness))
				{
					button.SetPadding(leftPadding, topPadding, rightPadding, bottomPadding);
				}

				button.SetAllCaps(effect.AllCaps);
			}

			// AppCompatButton derives from Android's Button, so an AppCompat control also passes
			// the first check and gets these settings again.
			var appCompatbutton = Control as AppCompatButton;
			if (appCompatbutton != null)
			{
				appCompatbutton.Gravity = gravity;
				
				if (effect.Padding != default(Thickness))
				{
					button.SetPadding(leftPadding, topPadding, rightPadding, bottomPadding);
				}

				appCompatbutton.SetAllCaps(effect.AllCaps);
			}
			#endregion
		}

		protected override void OnDetached() { }
		
		#endregion
	}
}
