/*
 * Starts with an intro animation visible. One second after construction, a timer hides it and
 * starts a looping animation.
 */
using System;
using Xamarin.Forms;
using Elmedex.Atmo.ViewModels;
using Elmedex.Atmo.ViewModels.Provisioning;
using Elmedex.ConEx.Services.Internationalization;
using Elmedex.Atmo.PageModels.Provisioning;
using Lottie.Forms;

using Elmedex.Atmo.Views.Behaviors;

namespace Elmedex.Atmo.Pages.Provisioning
{
    public partial class NetworkConnectingPage : ContentPage
    {
        public NetworkConnectingPage()
        {
            InitializeComponent();
            // The timer starts in the constructor, so the delay runs from page creation, not from
            // when the page first appears.
            Device.StartTimer(TimeSpan.FromSeconds(1), BeginLoop);
        }

        private bool BeginLoop()
        {
            _introAnimation.IsVisible = false;

            _loopAnimation.Play();
            _loopAnimation.IsVisible = true;
            // Returning false tells Device.StartTimer not to repeat, so the swap happens only
            // once.
            return false;
        }
    }
}
