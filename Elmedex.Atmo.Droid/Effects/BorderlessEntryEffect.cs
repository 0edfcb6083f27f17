/*
 * Swaps the native control's background for the borderless edit text drawable while attached and
 * sets the edittext drawable on detach. Both directions always use these two fixed resources, not
 * whatever background the control had before.
 */
using System;
using Elmedex.Atmo.Views;
using Xamarin.Forms.Platform.Android;

namespace Elmedex.Atmo.Droid.Effects
{
    public class BorderlessEntryEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            try
            {
                // Falls back to the container when there is no native control; exceptions are
                // ignored.
                var view = Control ?? Container;
                if (view == null)
                    return;

                view.SetBackgroundResource(Resource.Drawable.borderlessedittext);
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        protected override void OnDetached()
        {
            try
            {
                var view = Control ?? Container;
                if (view == null)
                    return;

                view.SetBackgroundResource(Resource.Drawable.edittext);
            }
            catch (Exception ex)
            {
                // ignored
            }
        }
    }
}
