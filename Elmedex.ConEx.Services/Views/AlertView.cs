/*
 * Base view for alerts that detaches itself from its parent and then raises CloseRequest so that
 * its owner can react.
 */
using Xamarin.Forms;
using System;
using System.Runtime.CompilerServices;

namespace Elmedex.ConEx.Services.Views
{
    public abstract class AlertView : ContentView
    {
        public event EventHandler CloseRequest;

        public void Close()
        {
            Parent = null;
            CloseRequest?.Invoke(this, EventArgs.Empty);
        }
        

        public void CloseButton_Tapped(object sender, EventArgs e)
        {
            if (sender is View view)
            {
                // Dims the tapped control as visual feedback; a sender that is not a View goes
                // straight to Close.
                view.Opacity = 0.6;
            }

            Close();
        }

    }
}
