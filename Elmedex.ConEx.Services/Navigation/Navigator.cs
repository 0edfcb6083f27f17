/*
 * INavigator on Xamarin.Forms. Pages come from the page factory with their page model as binding
 * context, and the page's Appearing and Disappearing events are handed to the page model for as
 * long as the page is on a stack. The main page and every modal are wrapped in a navigation page
 * from the navigation page factory, so pushes always land on the top-most navigation stack: the
 * top modal's when one is open, else the main one. All changes to the pages run on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Bootstrapping;
using Elmedex.ConEx.Services.Views;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Navigation
{
    /// <summary>
    /// Keeps no page state of its own. Every query reads Application.Current.MainPage and its
    /// stacks, so changes made by other code are seen on the next call.
    /// </summary>
    public class Navigator : INavigator
    {
        private readonly IViewFactory<Page> _pageFactory;
        /// <summary>
        /// Called for the main page and for each modal, to wrap the page in its navigation page.
        /// </summary>
        private readonly Func<Page, ConexNavigationPage> _navigationPageFactory;

        public Navigator(IViewFactory<Page> pageFactory, Func<Page, ConexNavigationPage> navigationPageFactory)
        {
            _pageFactory = pageFactory;
            _navigationPageFactory = navigationPageFactory;
        }

        #region Main page

        public Task SetMainPageModelAsync<TPageModel>() where TPageModel : class, IPageModel
        {
            return OnMainThread(() =>
            {
                SetMainPage(_pageFactory.Resolve<TPageModel>(out var pageModel), pageModel);
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Blocks until the async version ends. On the main thread OnMainThread runs the work
        /// inline, so nothing is left waiting on the queue.
        /// </summary>
        public void SetMainPageModel<TPageModel>() where TPageModel : class, IPageModel
        {
            SetMainPageModelAsync<TPageModel>().GetAwaiter().GetResult();
        }

        void SetMainPage(Page page, IPageModel pageModel)
        {
            var application = Application.Current;
            // Taken before MainPage is replaced, because afterwards AllPages only reaches the new
            // page. The old pages are released after the swap so their models stop getting
            // Appearing and Disappearing.
            var oldPages = AllPages().ToList();

            // Attached before the page is shown, so its first Appearing reaches the model.
            Attach(page, pageModel);
            application.MainPage = _navigationPageFactory(page);

            foreach (var oldPage in oldPages)
            {
                Release(oldPage);
            }
        }

        #endregion

        #region Push

        public Task PushAsync<TPageModel>(Action<TPageModel> setStateAction = null, bool animated = true) where TPageModel : class, IPageModel
        {
            return OnMainThread(() =>
            {
                var page = _pageFactory.Resolve<TPageModel>(out var pageModel, setStateAction);
                return Push(page, pageModel, animated);
            });
        }

        public Task PushAsync<TPageModel>(TPageModel pageModel, bool animated = true) where TPageModel : class, IPageModel
        {
            return OnMainThread(() => Push(_pageFactory.Resolve(pageModel), pageModel, animated));
        }

        Task Push(Page page, IPageModel pageModel, bool animated)
        {
            // Null when neither the main page nor any modal is a navigation page.
            var navigation = CurrentNavigationPage ?? throw new InvalidOperationException("There is no main page to push onto.");

            Attach(page, pageModel);
            return navigation.PushAsync(page, animated);
        }

        public Task PushModalAsync<TPageModel>(Action<TPageModel> setStateAction = null, bool animated = true) where TPageModel : class, IPageModel
        {
            return OnMainThread(() =>
            {
                var page = _pageFactory.Resolve<TPageModel>(out var pageModel, setStateAction);
                return PushModal(page, pageModel, animated);
            });
        }

        public Task PushModalAsync(IPageModel pageModel, bool animated = true)
        {
            return OnMainThread(() => PushModal(_pageFactory.Resolve(pageModel), pageModel, animated));
        }

        Task PushModal(Page page, IPageModel pageModel, bool animated)
        {
            var mainPage = Application.Current.MainPage ?? throw new InvalidOperationException("There is no main page to show a modal over.");

            Attach(page, pageModel);
            // The wrapper becomes the last modal, so CurrentNavigationPage, and with it every
            // later push, moves onto it.
            return mainPage.Navigation.PushModalAsync(_navigationPageFactory(page), animated);
        }

        #endregion

        #region Pop

        public Task<IPageModel> PopAsync(bool animated = true)
        {
            return OnMainThread(async () =>
            {
                var navigation = CurrentNavigationPage;
                // A stack's root is never popped, so with only the root left nothing changes and
                // the current top model is returned. An open modal stays open; PopModalAsync
                // closes it.
                if (navigation != null && navigation.Navigation.NavigationStack.Count > 1)
                {
                    Release(await navigation.PopAsync(animated));
                }

                return Peek();
            });
        }

        public Task<IPageModel> PopModalAsync(bool animated = true)
        {
            return OnMainThread(async () =>
            {
                var mainPage = Application.Current.MainPage;
                if (mainPage != null && mainPage.Navigation.ModalStack.Count > 0)
                {
                    var modal = await mainPage.Navigation.PopModalAsync(animated);
                    // The popped modal is the navigation wrapper; every page on its stack is
                    // released.
                    foreach (var page in PagesOf(modal))
                    {
                        Release(page);
                    }
                }

                return Peek();
            });
        }

        public Task PopToRootAsync(bool animated = true)
        {
            return OnMainThread(async () =>
            {
                var navigation = CurrentNavigationPage;
                if (navigation == null)
                {
                    return;
                }

                // Copied before the pop, because afterwards the stack holds only its root.
                var popped = navigation.Navigation.NavigationStack.Skip(1).ToList();
                await navigation.PopToRootAsync(animated);

                foreach (var page in popped)
                {
                    Release(page);
                }
            });
        }

        public Task PopToAsync<TPageModel>() where TPageModel : class, IPageModel
        {
            // Reverse buffers the whole list of navigation pages first, so closing modals does not
            // disturb the loop. If no stack holds a TPageModel, nothing changes.
            return OnMainThread(async () =>
            {
                // The nearest stack first: the top modal's, then those below it, then the main one.
                foreach (var navigation in NavigationPages().Reverse())
                {
                    // A copy, because RemovePage and PopAsync change the live stack.
                    var stack = navigation.Navigation.NavigationStack.ToList();
                    // The last match is the one nearest the top.
                    var index = stack.FindLastIndex(page => page.BindingContext is TPageModel);
                    if (index < 0)
                    {
                        continue;
                    }

                    // Modals open over the stack that holds the target close first.
                    var modals = Application.Current.MainPage.Navigation;
                    // When the target is on the main stack, the main page is never in ModalStack,
                    // so every modal closes. They close without animation.
                    while (modals.ModalStack.Count > 0 && modals.ModalStack.Last() != navigation)
                    {
                        foreach (var page in PagesOf(await modals.PopModalAsync(false)))
                        {
                            Release(page);
                        }
                    }

                    // Pages between the target and the top go first, so a single pop reveals it.
                    foreach (var page in stack.Skip(index + 1).Take(stack.Count - index - 2).ToList())
                    {
                        // For stack A, B, C, D with target B at index 1, this removes C (take 4 -
                        // 1 - 2 = 1). When the target is on top, the count is negative and Take
                        // yields nothing.
                        navigation.Navigation.RemovePage(page);
                        Release(page);
                    }

                    // In the same example, 3 > 1, so D is popped and B shows. When B is already on
                    // top, nothing is popped.
                    if (stack.Count - 1 > index)
                    {
                        Release(await navigation.PopAsync());
                    }

                    // Only the nearest stack holding a match is changed.
                    return;
                }
            });
        }

        #endregion

        #region Stack edits

        public void Insert<TPageModel>(TPageModel pageModel) where TPageModel : class, IPageModel
        {
            OnMainThread(() =>
            {
                var navigation = CurrentNavigationPage;
                // Does nothing when there is no navigation page or it shows no page.
                var top = navigation?.CurrentPage;
                if (top == null)
                {
                    return Task.CompletedTask;
                }

                var page = _pageFactory.Resolve(pageModel);
                Attach(page, pageModel);
                // Placed under the top page, so it shows when that page is popped. It was attached
                // first so that its Appearing reaches the model.
                navigation.Navigation.InsertPageBefore(page, top);
                return Task.CompletedTask;
            }).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Blocks the caller like Insert. Matches pages by reference on their binding context,
        /// across the main stack and every modal stack, and removes each match.
        /// </summary>
        public void RemoveFromStack<TPageModel>(TPageModel pageModel) where TPageModel : class, IPageModel
        {
            OnMainThread(() =>
            {
                foreach (var navigation in NavigationPages())
                {
                    var stack = navigation.Navigation.NavigationStack;
                    // A stack keeps its root; Forms pops the page instead when it is the top one.
                    foreach (var page in stack.Skip(1).Where(p => ReferenceEquals(p.BindingContext, pageModel)).ToList())
                    {
                        navigation.Navigation.RemovePage(page);
                        Release(page);
                    }
                }

                return Task.CompletedTask;
            }).GetAwaiter().GetResult();
        }

        #endregion

        #region Queries

        /// <summary>
        /// Reads the top page of the top-most navigation page. When there is no navigation page,
        /// falls back to the main page's own binding context. The result is null when no main page
        /// is set or when the context is not a page model.
        /// </summary>
        public IPageModel Peek()
        {
            var navigation = CurrentNavigationPage;
            if (navigation != null)
            {
                return navigation.CurrentPage?.BindingContext as IPageModel;
            }

            return Application.Current?.MainPage?.BindingContext as IPageModel;
        }

        public Action GetBackButtonAction()
        {
            // Captured now, while the page is still on top.
            var leaving = CurrentNavigationPage?.CurrentPage;
            if (leaving == null)
            {
                return null;
            }

            return () =>
            {
                // Released only if the page is gone from every stack, so a back press that closed
                // nothing leaves its model attached.
                if (!AllPages().Contains(leaving))
                {
                    Release(leaving);
                }
            };
        }

        #endregion

        #region Helpers

        /// <summary>The main navigation page followed by the navigation pages of the open modals, bottom to top.</summary>
        IEnumerable<NavigationPage> NavigationPages()
        {
            var mainPage = Application.Current?.MainPage;
            if (mainPage == null)
            {
                yield break;
            }

            // A main page that is not a navigation page is not listed, but its modals still are.
            if (mainPage is NavigationPage mainNavigation)
            {
                yield return mainNavigation;
            }

            foreach (var modal in mainPage.Navigation.ModalStack)
            {
                // Modals not wrapped in a navigation page are skipped, so pushes go to the nearest
                // wrapped stack below them.
                if (modal is NavigationPage modalNavigation)
                {
                    yield return modalNavigation;
                }
            }
        }

        /// <summary>
        /// The last one listed, which is the top-most stack; null when none is a navigation page.
        /// </summary>
        NavigationPage CurrentNavigationPage => NavigationPages().LastOrDefault();

        IEnumerable<Page> AllPages()
        {
            var mainPage = Application.Current?.MainPage;
            if (mainPage == null)
            {
                return Enumerable.Empty<Page>();
            }

            // Lazy: it reads the stacks as they are when enumerated, which is why SetMainPage
            // copies it with ToList.
            return PagesOf(mainPage).Concat(mainPage.Navigation.ModalStack.SelectMany(PagesOf));
        }

        static IEnumerable<Page> PagesOf(Page page)
        {
            // A navigation page stands for every page on its stack; a null page gives no pages.
            if (page is NavigationPage navigationPage)
            {
                return navigationPage.Navigation.NavigationStack;
            }

            return page == null ? Enumerable.Empty<Page>() : new[] { page };
        }

        static void Attach(Page page, IPageModel pageModel)
        {
            // Removing first makes a second Attach harmless. Removing a handler that is not there
            // does nothing, so the model gets each event once.
            page.Appearing -= pageModel.OnAppearing;
            page.Disappearing -= pageModel.OnDisappearing;
            page.Appearing += pageModel.OnAppearing;
            page.Disappearing += pageModel.OnDisappearing;
        }

        static void Release(Page page)
        {
            // Uses the page's binding context as it is now. A null page, or a page whose context
            // is not a page model, is left alone.
            if (page?.BindingContext is IPageModel pageModel)
            {
                page.Appearing -= pageModel.OnAppearing;
                page.Disappearing -= pageModel.OnDisappearing;
            }
        }

        static Task OnMainThread(Func<Task> action)
        {
            // Runs inline when already on the main thread, so the returned task is the action's
            // own. Otherwise the action is queued, and the task ends when the action's task does.
            return Device.IsInvokeRequired ? Device.InvokeOnMainThreadAsync(action) : action();
        }

        static Task<T> OnMainThread<T>(Func<Task<T>> action)
        {
            return Device.IsInvokeRequired ? Device.InvokeOnMainThreadAsync(action) : action();
        }

        #endregion
    }
}
