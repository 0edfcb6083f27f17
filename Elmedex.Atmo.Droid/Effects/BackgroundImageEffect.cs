/*
 * Loads the Source of the element's shared BackgroundImageEffect and sets it as the native
 * control's background. Only file image sources are handled; other source types leave the
 * background unchanged.
 */
using System;
using System.Linq;
using Elmedex.Atmo.Views;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ImageSource = Xamarin.Forms.ImageSource;
using Platform = Xamarin.Forms.Platform.Android.Platform;

namespace Elmedex.Atmo.Droid.Effects
{
    public class BackgroundImageEffect : Xamarin.Forms.Platform.Android.PlatformEffect
    {
        protected override void OnAttached()
        {
            if (Element.Effects.FirstOrDefault(e => e is Elmedex.Atmo.BackgroundImageEffect) is not Elmedex.Atmo.BackgroundImageEffect effect)
                return;

            if (Control is null)
                return;

            SetBackground(effect.Source);
        }

        /// <summary>
        /// Because this is async void, OnAttached returns before the bitmap has loaded, and the
        /// background is set only once loading completes.
        /// </summary>
        private async void SetBackground(Xamarin.Forms.ImageSource source)
        {
            if(source is FileImageSource isource)
            {
                var drawable = new BitmapDrawable(await new Xamarin.Forms.Platform.Android.FileImageSourceHandler().LoadImageAsync(isource, Control.Context));
                Control.SetBackground(drawable);
            }
        }

        protected override void OnDetached()
        {
        }
    }
}
