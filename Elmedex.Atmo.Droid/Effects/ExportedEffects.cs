using Elmedex.Atmo.Droid.Effects;
using Xamarin.Forms;

// The Android side of the app's routing effects, under the names the app's (Elmedex.Atmo) effects route to ("Elmedex.Atmo.<name>").
[assembly: ResolutionGroupName("Elmedex.Atmo")]
[assembly: ExportEffect(typeof(AccessibilityGroupEffect), nameof(AccessibilityGroupEffect))]
[assembly: ExportEffect(typeof(BackgroundImageEffect), nameof(BackgroundImageEffect))]
[assembly: ExportEffect(typeof(BorderlessEntryEffect), nameof(BorderlessEntryEffect))]
[assembly: ExportEffect(typeof(HtmlTextEffect), nameof(HtmlTextEffect))]
[assembly: ExportEffect(typeof(LineHeightEffect), nameof(LineHeightEffect))]
[assembly: ExportEffect(typeof(ShadowEffect), nameof(ShadowEffect))]
[assembly: ExportEffect(typeof(UnderlineEffect), nameof(UnderlineEffect))]
[assembly: ExportEffect(typeof(WidthToFitEffect), nameof(WidthToFitEffect))]
