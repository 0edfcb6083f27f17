/*
 * Shows a cross-platform AlertView inside a native Android dialog that cannot be cancelled. The
 * constructor creates the dialog and subscribes to the alert's CloseRequest event. Show measures
 * the display in device-independent units, asks the alert for a native view of that size and shows
 * it full-screen on a transparent background. Close runs either when called directly or when
 * CloseRequest fires; it dismisses the dialog and removes the event handler.
 */
using System;
using Elmedex.ConEx.Services.Droid.Helpers;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Elmedex.ConEx.Services.Droid.Alerts
{
    public class AlertContainer
    {
        readonly AlertView _alert;
        readonly Android.App.Dialog _dialog;

        public AlertContainer(AlertView alert)
        {
            _alert = alert;
            _dialog = new Android.App.Dialog(Forms.Context);
            _dialog.RequestWindowFeature(1);
            // The back button and taps outside the dialog cannot dismiss it, so Close is the only
            // way it goes away.
            _dialog.SetCancelable(false);

            // While this handler is attached, the alert holds a reference to this container; Close
            // removes it.
            _alert.CloseRequest += Alert_CloseRequest; 
        }

        public void Show()
        {
            // The alert builds its native view for the full display size that GetSize returns.
            var nativeControl = _alert.GetNativeView(GetSize());

            _dialog.SetContentView(nativeControl);

            var layoutParams = new Android.Views.WindowManagerLayoutParams();
            // Starts from the window's current attributes, so width and height are the only values
            // that change.
            layoutParams.CopyFrom(_dialog.Window.Attributes);
            layoutParams.Width = Android.Views.ViewGroup.LayoutParams.MatchParent;
            layoutParams.Height = Android.Views.ViewGroup.LayoutParams.MatchParent;
            _dialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));
            _dialog.Window.SetSoftInputMode(Android.Views.SoftInput.StateVisible);
            _dialog.Show();
            // The copied attributes, now with MatchParent width and height, are assigned to the
            // window only after Show.
            _dialog.Window.Attributes = layoutParams;
        }

        public void Close()
        {
            _dialog.Dismiss();

            _alert.CloseRequest -= Alert_CloseRequest;
        }

        void Alert_CloseRequest(object sender, EventArgs e)
        {
            Close();
        }

        Rectangle GetSize()
        {
            // The as-cast returns null when Forms.Context is not an Activity, and reading
            // WindowManager on the next line then throws.
            var activity = Forms.Context as Android.App.Activity; 
            var display = activity.WindowManager.DefaultDisplay;
            var size = new Android.Graphics.Point();
            display.GetSize(size);

            // Divides raw pixels by the screen density and truncates the result; for example, 1080
            // pixels at density 2.625 gives 411.
            var width = (int)Forms.Context.FromPixels(size.X);
            var height = (int)Forms.Context.FromPixels(size.Y);

            return new Rectangle(0, 0, width, height);
        }
    }
}
