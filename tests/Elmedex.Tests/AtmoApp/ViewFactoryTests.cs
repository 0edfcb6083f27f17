/*
 * Collects every page, alert and view type the app's bootstrapper registers, then builds each one
 * on the phone's main thread. The factories handed to the bootstrapper only note each
 * registration's view type in one shared list, and resolving through them throws, so registration
 * is the only path the test uses. Failures are gathered rather than stopping the test at the first
 * one, so a single run names every type whose construction throws.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Elmedex.Atmo.Bootstrapping;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Views;
using Elmedex.Tests.Jobs;
using Xamarin.Forms;
using Xunit;

namespace Elmedex.Tests.AtmoApp
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, so tests that use the Phone app do not
    /// overlap.
    /// </summary>
    [Collection("Phone")]
    public class ViewFactoryTests
    {
        /// Each page, alert and view the bootstrapper registers is made from its XAML on the started app's main thread.
        [Fact]
        public async Task Every_registered_page_alert_and_view_is_made_from_its_xaml()
        {
            await Phone.StartAsync();
            var recorder = new Recorder();
            var bootstrapper = new Bootstrapper(Phone.App);
            bootstrapper.RegisterPages(recorder.For<Page>());
            bootstrapper.RegisterAlerts(recorder.For<AlertView>());
            bootstrapper.RegisterViews(recorder.For<View>());

            // This stops the loop from passing with nothing checked when no type was registered.
            Assert.NotEmpty(recorder.Views);
            var failures = new List<string>();
            foreach (var view in recorder.Views)
            {
                try
                {
                    Phone.OnMainThread(() => Activator.CreateInstance(view));
                }
                catch (Exception e)
                {
                    // Activator.CreateInstance wraps a constructor's exception, so
                    // GetBaseException is needed to report the exception the view itself threw.
                    failures.Add($"{view.Name}: {e.GetBaseException().GetType().Name}: {e.GetBaseException().Message}");
                }
            }
            // The message lists each failing type on its own line.
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        /// Keeps the view types registered.
        sealed class Recorder
        {
            public readonly List<Type> Views = new List<Type>();

            /// <summary>
            /// Every factory from one recorder adds to the same list, so pages, alerts and views
            /// end up together.
            /// </summary>
            public IViewFactory<T> For<T>() where T : VisualElement => new Of<T>(Views);

            sealed class Of<T> : IViewFactory<T> where T : VisualElement
            {
                readonly List<Type> views;
                public Of(List<Type> views) { this.views = views; }
                /// <summary>
                /// Only the view type is kept, and the view model type is dropped.
                /// </summary>
                public void Register<TViewModel, TView>() where TViewModel : class, IViewModel where TView : T => views.Add(typeof(TView));
                /// <summary>
                /// Resolving is never needed here and throws if called.
                /// </summary>
                public T Resolve<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel => throw new NotSupportedException();
                public T Resolve<TViewModel>(out TViewModel viewModel, Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel => throw new NotSupportedException();
                public T Resolve<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel => throw new NotSupportedException();
            }
        }
    }
}
