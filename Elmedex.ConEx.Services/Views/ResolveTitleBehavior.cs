/*
 * Copies the Title of the page that PageFactory resolves for PageModel onto the page this behavior
 * is attached to. The behavior's binding context tracks the page's, so a binding on PageModel
 * follows the page's view model. The PageModel change callback resolves either inline or on a
 * background task, with the title set on the main thread. In the inline path, resolve errors are
 * swallowed and the title is left as it was; in the background path the title is cleared first and
 * stays null if resolving fails.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Bootstrapping;

namespace Elmedex.ConEx.Services.Views
{
    public class ResolveTitleBehavior : Behavior<Page>
    {
        /// <summary>
        /// OneWay with a change callback; assigning the same model again raises no callback and so
        /// does not re-resolve.
        /// </summary>
        public static readonly BindableProperty PageModelProperty = BindableProperty.Create(nameof(PageModel), typeof(IPageModel), typeof(ResolveTitleBehavior), null, BindingMode.OneWay, null, PageModelChanged);

        /// <summary>
        /// The view factory to channel resolves through
        /// </summary>
        public static IViewFactory<Page> PageFactory { get; set; }

        /// <summary>
        /// Whether or not the component should be loaded on the UI thread
        /// </summary>
        public bool RequireUiThread { get; set; } = true;

        /// <summary>
        /// The PageModel whose resolved page supplies the title
        /// </summary>
        public IPageModel PageModel
        {
            get { return (IPageModel)GetValue(PageModelProperty); }
            set { SetValue(PageModelProperty, value); }
        }

        /// <summary>
        /// The associated page
        /// </summary>
        public Page AssociatedPage { get; private set; }

        protected override void OnAttachedTo(Page bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedPage = bindable;
            AssociatedPage.BindingContextChanged += OnBindingContextChanged;
        }

        protected override void OnDetachingFrom(Page bindable)
        {
            base.OnDetachingFrom(bindable);
            AssociatedPage.BindingContextChanged -= OnBindingContextChanged;
            AssociatedPage = null;
        }
        
        private static void PageModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is ResolveTitleBehavior behavior))
            {
                return;
            }
            
            if (behavior.RequireUiThread)
            {
                try
                {
                    // Reads PageModel, which already holds newValue when the callback runs.
                    if (PageFactory.Resolve(behavior.PageModel) is ContentPage page)
                    {
                        behavior.AssociatedPage.Title = page.Title;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Cleared first, so the page shows no title instead of the previous one while the
                // new page resolves.
                behavior.AssociatedPage.Title = null;
                // Resolve on a background thread

                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        return PageFactory.Resolve(behavior.PageModel) as ContentPage;
                    }
                    catch
                    {
                        return null;
                    }
                }).ContinueWith(t =>
                {
                    if (t.Result == null)
                    {
                        return;
                    }

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            // Title is UI state, so it is set inside BeginInvokeOnMainThread
                            // rather than on the task's thread.
                            behavior.AssociatedPage.Title = t.Result.Title;
                        }
                        catch { }
                    });
                    
                });
            }
        }
        
        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            // Behaviors do not inherit a binding context from the page they are attached to.
            // Copying it here lets a PageModel binding resolve against the page's view model and
            // fire PageModelChanged.
            BindingContext = AssociatedPage.BindingContext;
        }
    }
}
