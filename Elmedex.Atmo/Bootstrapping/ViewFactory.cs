/*
 * Maps view model types to the visual element types that present them, and builds bound pairs on
 * demand through Autofac. Register records each pair. Every Resolve overload takes or resolves a
 * view model, looks up the view type by the view model's runtime type, resolves that view from the
 * container, and sets the view model as the view's BindingContext.
 */
using System;
using System.Collections.Generic;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Bootstrapping;
using Autofac;
using Xamarin.Forms;

namespace Elmedex.Atmo.Bootstrapping
{
    public class ViewFactory<T> : IViewFactory<T> where T : VisualElement
    {
        /// <summary>
        /// Keyed by exact runtime type, so a subclass of a registered view model has no entry of
        /// its own.
        /// </summary>
        private readonly IDictionary<Type, Type> _map; // key = ViewModel type, value = View type
        private readonly IComponentContext _componentContext;

        public ViewFactory(IComponentContext componentContext)
        {
            _componentContext = componentContext;
            _map = new Dictionary<Type, Type>();
        }

        /// <summary>
        /// Assigns through the indexer, so registering a model again replaces its earlier view type
        /// instead of throwing. The TView : T constraint means every stored view type can be cast
        /// to T.
        /// </summary>
        public void Register<TViewModel, TView>() where TViewModel : class, IViewModel where TView : T
        {
            _map[typeof(TViewModel)] = typeof(TView);
        }

        public T Resolve<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel
        {
            TViewModel viewModel;
            return Resolve(out viewModel, setStateAction);
        }

        /// <summary>
        /// The lookup uses viewModel.GetType(), so if the container returns a subtype for
        /// TViewModel, that subtype must be registered; an unregistered type throws
        /// KeyNotFoundException. The state action runs before BindingContext is set, so the view
        /// first binds to the already-updated model.
        /// </summary>
        public T Resolve<TViewModel>(out TViewModel viewModel, Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel
        {
            viewModel = _componentContext.Resolve<TViewModel>();
            var viewType = _map[viewModel.GetType()];
            var view = _componentContext.Resolve(viewType) as T;

            if (setStateAction != null)
            {
                viewModel.SetState(setStateAction);
            }

            view.BindingContext = viewModel;

            return view;
        }

        /// <summary>
        /// Binds a view model the caller already holds instead of resolving a new one from the
        /// container. No state action is applied here.
        /// </summary>
        public T Resolve<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel
        {
            try
            {
                var viewType = _map[viewModel.GetType()];
                var view = _componentContext.Resolve(viewType) as T;

                view.BindingContext = viewModel;

                return view;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
