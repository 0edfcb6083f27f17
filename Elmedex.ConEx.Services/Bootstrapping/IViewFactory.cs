/*
 * Contract that maps view model types to view types. A view can be resolved for a model type,
 * optionally returning the model or running a setup action, or for an existing model instance.
 * BaseAlertService uses the instance overload.
 */
using Elmedex.ConEx.Domain.ViewModels;
using System;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Bootstrapping
{
    public interface IViewFactory<T> where T : VisualElement
    {
        void Register<TViewModel, TView>() where TViewModel : class, IViewModel where TView : T;

        T Resolve<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel;
        T Resolve<TViewModel>(out TViewModel viewModel, Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel;
        T Resolve<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel;
    }
}
