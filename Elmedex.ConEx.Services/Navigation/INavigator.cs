/*
 * Page-model-first navigation: callers name or hand over a page model, the navigator resolves its
 * page through the page factory and moves it on or off the main navigation stack or the modal
 * stack. Peek and the pops answer with page models, never pages.
 */
using System;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.ViewModels;

namespace Elmedex.ConEx.Services.Navigation
{
    public interface INavigator
    {
        /// <summary>Replaces the whole app with TPageModel's page, wrapped in a navigation page.</summary>
        Task SetMainPageModelAsync<TPageModel>() where TPageModel : class, IPageModel;
        void SetMainPageModel<TPageModel>() where TPageModel : class, IPageModel;

        Task PushAsync<TPageModel>(Action<TPageModel> setStateAction = null, bool animated = true) where TPageModel : class, IPageModel;
        Task PushAsync<TPageModel>(TPageModel pageModel, bool animated = true) where TPageModel : class, IPageModel;

        /// <summary>Shows the page model's page above everything, inside its own navigation page.</summary>
        Task PushModalAsync<TPageModel>(Action<TPageModel> setStateAction = null, bool animated = true) where TPageModel : class, IPageModel;
        Task PushModalAsync(IPageModel pageModel, bool animated = true);

        /// <summary>Pops the top page of the current stack; returns the page model then on top.</summary>
        Task<IPageModel> PopAsync(bool animated = true);
        /// <summary>Closes the top modal; returns the page model then on top.</summary>
        Task<IPageModel> PopModalAsync(bool animated = true);
        Task PopToRootAsync(bool animated = true);
        /// <summary>Pops every page above the nearest page whose model is a TPageModel.</summary>
        Task PopToAsync<TPageModel>() where TPageModel : class, IPageModel;

        /// <summary>Puts the page model's page just below the top page of the current stack.</summary>
        void Insert<TPageModel>(TPageModel pageModel) where TPageModel : class, IPageModel;
        void RemoveFromStack<TPageModel>(TPageModel pageModel) where TPageModel : class, IPageModel;

        /// <summary>The page model of the page the user sees; null before a main page is set.</summary>
        IPageModel Peek();

        /// <summary>
        /// Taken before the platform's own back handling runs; the action, run after it, lets go
        /// of the page that the back press closed.
        /// </summary>
        Action GetBackButtonAction();
    }
}
