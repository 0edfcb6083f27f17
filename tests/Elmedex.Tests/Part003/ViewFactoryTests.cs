using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Elmedex.Atmo.Bootstrapping;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;
using Elmedex.Tests.Jobs;
using Xunit;

namespace Elmedex.Tests.Part003
{
    [Collection("Phone")]
    public class ViewFactoryTests
    {
        [Fact]
        public async System.Threading.Tasks.Task Every_registered_page_alert_and_view_is_created_by_the_view_factory_with_its_model_bound()
        {
            await Phone.StartAsync();
            var app = Phone.App;
            var failures = new List<string>();
            var bootstrapper = new Bootstrapper(app);

            var pages = new Recorder<Page>(Phone.Resolve<IViewFactory<Page>>());
            bootstrapper.RegisterPages(pages);
            var alerts = new Recorder<AlertView>(Phone.Resolve<IViewFactory<AlertView>>());
            bootstrapper.RegisterAlerts(alerts);
            var views = new Recorder<View>(Phone.Resolve<IViewFactory<View>>());
            bootstrapper.RegisterViews(views);

            Assert.NotEmpty(pages.Models);
            Create(pages, failures);
            Create(alerts, failures);
            Create(views, failures);

            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        static void Create<T>(Recorder<T> recorder, List<string> failures) where T : VisualElement
        {
            foreach (var modelType in recorder.Models)
            {
                try
                {
                    Phone.OnMainThread(() =>
                    {
                        var model = (IViewModel)Scope.Resolve(modelType);
                        var resolve = typeof(IViewFactory<T>).GetMethods()
                            .Single(m => m.Name == "Resolve" && m.GetParameters().Length == 1 && !m.GetParameters()[0].ParameterType.IsByRef && m.GetParameters()[0].ParameterType.IsGenericParameter)
                            .MakeGenericMethod(modelType);
                        var view = (T)resolve.Invoke(recorder.Inner, new object[] { model });
                        Assert.Same(model, view.BindingContext);
                        return view;
                    });
                }
                catch (Exception e)
                {
                    failures.Add($"{modelType.Name}: {e.GetBaseException().GetType().Name}: {e.GetBaseException().Message}" + (Environment.GetEnvironmentVariable("ATMO_TRACE") != null ? e.GetBaseException().StackTrace : ""));
                }
            }
        }

        static ILifetimeScope scope;
        static ILifetimeScope Scope => scope ??= Phone.Resolve<ILifetimeScope>().BeginLifetimeScope();

        /// Hands registrations on to the app's factory and keeps the model types registered.
        sealed class Recorder<T> : IViewFactory<T> where T : VisualElement
        {
            public readonly IViewFactory<T> Inner;
            public readonly List<Type> Models = new List<Type>();
            public Recorder(IViewFactory<T> inner) { Inner = inner; }
            public void Register<TViewModel, TView>() where TViewModel : class, IViewModel where TView : T
            {
                Models.Add(typeof(TViewModel));
                Inner.Register<TViewModel, TView>();
            }
            public T Resolve<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel => Inner.Resolve(setStateAction);
            public T Resolve<TViewModel>(out TViewModel viewModel, Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel => Inner.Resolve(out viewModel, setStateAction);
            public T Resolve<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel => Inner.Resolve(viewModel);
        }
    }
}
