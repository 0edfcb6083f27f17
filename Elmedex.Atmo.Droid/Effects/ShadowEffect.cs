/*
 * Gives a Xamarin.Forms view a drop shadow on Android. It replaces the native view's background
 * with the controlshadow drawable and tints that drawable's inner rectangle with the element's own
 * background color. All of this happens once, in OnAttached, and OnDetached leaves the shadow in
 * place. Any exception during setup is written to the console instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Elmedex.Atmo.Views;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.Core.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Elmedex.Atmo.Droid.Effects
{
    public class ShadowEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            try
            {

                Elmedex.Atmo.Views.ShadowEffect effect = (Elmedex.Atmo.Views.ShadowEffect)Element.Effects.FirstOrDefault(e => e is Elmedex.Atmo.Views.ShadowEffect);

                // When there is no native control, as with layouts, the container view is used
                // instead.
                Android.Views.View view = Control ?? Container;

                if (effect != null && view != null)
                {
                    //Apply custom shadow resource 
                    view.Background = ContextCompat.GetDrawable(view.Context, Resource.Drawable.controlshadow)?.Mutate();

                    //change inner shape background color, using the view's background color.
                    var controlInstance = Element as Xamarin.Forms.View;
                    if (controlInstance != null)
                    {
                        Color innerBackgroundColor = controlInstance.BackgroundColor;
                        // An element whose BackgroundColor equals default(Color) gets a white
                        // inner rectangle.
                        if (innerBackgroundColor == default(Color))
                            innerBackgroundColor = Color.White;

                        // The inner layer is tinted only when the drawable loads as a layer list
                        // containing the innerRect id; otherwise the shadow drawable keeps its own
                        // colors.
                        if (view.Background is LayerDrawable layerDrawable)
                        {
                            //find the GradientDrawable that we want to change. 
                            //the Resource.Id is auto generated, can find in Resource.designer.cs.
                            if (layerDrawable.FindDrawableByLayerId(Resource.Id.innerRect) is GradientDrawable innerGradientDrawable)
                            {
                                innerGradientDrawable.SetColor(innerBackgroundColor.ToAndroid().ToArgb());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ShadowEffect] Error: " + ex.Message);
            }
        }

        protected override void OnDetached()
        {
        }
    }
}
