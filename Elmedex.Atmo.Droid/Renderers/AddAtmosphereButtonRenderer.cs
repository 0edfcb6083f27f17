/*
 * Renders the shared add-atmosphere button on Android. It inflates a layout resource as the native
 * view, copies the element's Text into the view's TextView, and turns each touch release into an
 * execution of the element's Command. The renderer keeps one subscription to the current command's
 * CanExecuteChanged in _subscribedCommand, so the native view's Enabled state follows CanExecute.
 * SetCommand moves that subscription whenever the Command property changes, and Dispose drops it.
 * OnElementChanged must inflate the control before SetCommand and SetText run, because both read
 * Control.
 */
using Elmedex.Atmo.Droid.Renderers;
using Elmedex.Atmo.Views;
using Android.Views;
using Android.Widget;
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(AddAtmosphereButton), typeof(AddAtmosphereButtonRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class AddAtmosphereButtonRenderer : ViewRenderer<AddAtmosphereButton, Android.Views.View>
    {
        /// <summary>
        /// Command whose CanExecuteChanged currently points at this renderer; it is kept so the
        /// handler is removed from that same instance even after Element.Command has been replaced.
        /// </summary>
        private ICommand _subscribedCommand;

        protected override void Dispose(bool disposing)
        {
            if (disposing && _subscribedCommand != null)
            {
                _subscribedCommand.CanExecuteChanged -= Command_CanExecuteChanged;
                _subscribedCommand = null;
            }

            base.Dispose(disposing);
        }
        protected override void OnElementChanged(ElementChangedEventArgs<AddAtmosphereButton> e)
        {
            base.OnElementChanged(e);

            // Unhooks the previous element's command when the renderer is given another element.
            if (e.OldElement?.Command != null)
            {
                e.OldElement.Command.CanExecuteChanged -= Command_CanExecuteChanged;
            }

            if (e.NewElement != null)
            {
                // Inflated with no parent root, so the layout's own root view becomes the native
                // control; SetCommand and SetText below both rely on it existing.
                var view = Android.Views.View.Inflate(Context, Resource.Layout.add_atmosphere_button, null);
                SetNativeControl(view);

                SetCommand();
                SetText();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == AddAtmosphereButton.TextProperty.PropertyName)
            {
                SetText();
            }

            if (e.PropertyName == AddAtmosphereButton.CommandProperty.PropertyName)
            {
                SetCommand();
            }
        }

        private void SetText()
        {
            var textView = Control.FindViewById<TextView>(Resource.Id.textview);
            textView.Text = Element.Text;
        }

        private void SetCommand()
        {
            // Removes the handler from the old command first, so replacing the command never
            // leaves two subscriptions behind.
            if (_subscribedCommand != null)
            {
                _subscribedCommand.CanExecuteChanged -= Command_CanExecuteChanged;
            }
            _subscribedCommand = Element.Command;
            // A new listener is installed on each call and captures the command as it is now; with
            // a null command the listener swallows touches without acting.
            Control.SetOnTouchListener(new CommandOnTouchListener(Element.Command));
            if (Element.Command != null)
            {
                Element.Command.CanExecuteChanged += Command_CanExecuteChanged;
            }
            // With no command the view stays enabled; otherwise Enabled mirrors CanExecute(null).
            Control.Enabled = Element.Command?.CanExecute(null) ?? true;
        }

        private class CommandOnTouchListener : Java.Lang.Object, Android.Views.View.IOnTouchListener
        {
            private readonly ICommand _command;

            public CommandOnTouchListener(ICommand command)
            {
                _command = command;
            }

            public bool OnTouch(Android.Views.View v, MotionEvent e)
            {
                // Only the finger-up action runs the command, so it fires once per tap, and
                // CanExecute is checked again at that moment.
                if (e.Action == MotionEventActions.Up)
                {
                    if (_command != null && _command.CanExecute(null))
                    {
                        _command.Execute(null);
                    }
                }

                // Returning true consumes every touch event, down and move included, so the native
                // view's own click handling does not run.
                return true;
            }
        }

        /// <summary>
        /// Re-reads CanExecute on the element's current command each time the subscribed command
        /// reports a change.
        /// </summary>
        private void Command_CanExecuteChanged(object sender, EventArgs e)
        {
            Control.Enabled = Element.Command.CanExecute(null);
        }
    }
}
