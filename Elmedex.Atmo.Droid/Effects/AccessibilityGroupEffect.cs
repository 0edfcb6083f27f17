/*
 * Marks each child listed in the element's shared AccessibilityGroupEffect as important for
 * accessibility on Android, working on the native view group behind each child.
 */
using System;
using System.Linq;
using Elmedex.Atmo.Views.Effects;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Elmedex.Atmo.Droid.Effects
{
    public class AccessibilityGroupEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            try
            {
                if (Element.Effects.FirstOrDefault(e => e is Elmedex.Atmo.Views.Effects.AccessibilityGroupEffect) is Elmedex.Atmo.Views.Effects.AccessibilityGroupEffect effect)
                {
                    foreach (var child in effect.Children)
                    {
                        // A child with no renderer yet, or whose renderer has no ViewGroup, is
                        // skipped. Since this runs only on attach, skipped children are never
                        // visited again.
                        var renderer = Platform.GetRenderer(child);
                        if (renderer != null && renderer.ViewGroup != null)
                        {
                            renderer.ViewGroup.ImportantForAccessibility = ImportantForAccessibility.Yes;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot set property on attached control. Error: {0}", ex.Message);
            }
        }

        protected override void OnDetached() { }
    }
}
