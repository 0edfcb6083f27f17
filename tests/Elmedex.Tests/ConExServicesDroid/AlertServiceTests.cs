/*
 * Shows an alert through the Android AlertService in the activity the test host started, finds the
 * alert's view among the window manager's views, reads the text its label rendered, and closes it
 * from the view model. The view model raises CloseRequested on Close and records Dispose; the
 * factory hands back the one prepared view whatever is asked for.
 */
using System;
using System.Linq;
using System.Threading;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Analytics;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Droid.Alerts;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Elmedex.Tests.ConExServicesDroid
{
    /// <summary>
    /// Shares the "Phone" collection with the other tests using the single host activity, so they
    /// never run at the same time.
    /// </summary>
    [Collection("Phone")]
    public class AlertServiceTests
    {
        [Fact]
        public void Shows_the_alert_in_a_window_of_its_own_until_the_view_model_closes_it()
        {
            var activity = AndroidHost.Activity;
            var windows = (Android.Views.WindowManager)activity.WindowManager;
            var view = new TestAlertView { Content = new Label { Text = "Filter low" } };
            var viewModel = new TestAlertViewModel();
            // The factory returns the prepared view whatever view model type is asked for.
            var service = new AlertService(new Lazy<Page>(() => new ContentPage()), new SingleViewFactory(view), null, new DebugAnalyticsService());

            service.DisplayAlert(viewModel);
            // The alert appears asynchronously, so the test polls up to five seconds for a window
            // whose renderer holds the view.
            Assert.True(SpinWait.SpinUntil(() => windows.Views.Any(v => (v as IVisualElementRenderer)?.Element == view), 5000));
            // Once shown, the Forms label has a renderer; its Android control must show the same
            // text.
            var label = ((LabelRenderer)Platform.GetRenderer((Label)view.Content)).Control;
            Assert.Equal("Filter low", label.Text);

            // Closing through the view model removes the window and disposes the view model, as
            // the next two checks show without waiting.
            viewModel.Close();
            Assert.DoesNotContain(windows.Views, v => (v as IVisualElementRenderer)?.Element == view);
            Assert.True(viewModel.Disposed);
        }

        sealed class TestAlertView : AlertView
        {
        }

        sealed class TestAlertViewModel : IAlertViewModel
        {
            public event EventHandler CloseRequested;
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            public bool Disposed { get; private set; }
            public string AnalyticsPageSection => "alert";
            public string AnalyticsPageDetail => "filter";
            public void Close() => CloseRequested?.Invoke(this, EventArgs.Empty);
            public void SetState<T>(Action<T> action) where T : class, IViewModel { }
            public void Dispose() => Disposed = true;
        }

        sealed class SingleViewFactory : IViewFactory<AlertView>
        {
            readonly AlertView view;
            public SingleViewFactory(AlertView view) { this.view = view; }
            public void Register<TViewModel, TView>() where TViewModel : class, IViewModel where TView : AlertView { }
            public AlertView Resolve<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel => view;
            /// <summary>
            /// The out overload gives no view model back.
            /// </summary>
            public AlertView Resolve<TViewModel>(out TViewModel viewModel, Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel { viewModel = null; return view; }
            public AlertView Resolve<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel => view;
        }
    }
}
