/*
 * Turns the Kerning effect's character spacing into Android letter spacing for Labels. It runs
 * only on API 21 and above, where TextView.LetterSpacing exists.
 */
using System.Linq;
using Android.OS;
using Android.Widget;
using Elmedex.ConEx.Services.Droid.Effects;
using Elmedex.ConEx.Services.Views.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Label = Xamarin.Forms.Label;

[assembly: ResolutionGroupName("Elmedex.Conex")]
[assembly: ExportEffect(typeof(KerningEffect), "Kerning")]

namespace Elmedex.ConEx.Services.Droid.Effects
{
	/// <summary>
	/// Native Android implementation of the <see cref="Kerning"/> View Effect.
	/// </summary>
	public class KerningEffect : PlatformEffect
	{
		#region Override Methods
		
		protected override void OnAttached()
		{
			if ((int)Build.VERSION.SdkInt < 21)
				return;

			var effect = (Kerning)Element.Effects
			                             .FirstOrDefault(x => x is Kerning);
			if (effect == null)
				return;

			if (!(Control is TextView textView))
				return;

			if (!(Element is Label label))
				return;

			// LetterSpacing is measured in ems, so the spacing is divided by the font size. A
			// spacing of 2 at font size 16 gives 0.125.
			textView.LetterSpacing = (float)(effect.CharacterSpacing / label.FontSize);
		}

		protected override void OnDetached() { }
		
		#endregion
	}
}
