/*
 * Fills the attached ContentView with the content of a page that the static PageFactory resolves
 * from the view's binding context, when that context is an IPageModel. Each BindingContextChanged
 * either resolves inline or starts a background task. In the background case the content is
 * cleared first, and the result is applied on the main thread only if the context still refers to
 * the same model. Nothing happens while PageFactory is null, and resolve errors are swallowed,
 * leaving the old content or empty content.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Bootstrapping;

namespace Elmedex.ConEx.Services.Views
{
    public class ResolvePageBehavior : Behavior<ContentView>
    {
        /// <summary>
        /// The view factory to channel resolves through
        /// </summary>
        public static IViewFactory<Page> PageFactory { get; set; }


        /// <summary>
        /// Whether or not the component should be loaded on the UI thread
        /// </summary>
        public bool RequireUiThread { get; set; } = true;

        /// <summary>
        /// The associated content view
        /// </summary>
        public ContentView AssociatedView { get; private set; }

        /// <summary>
        /// Listens on the view itself, because resolution keys off AssociatedView's binding context
        /// rather than the behavior's own.
        /// </summary>
        protected override void OnAttachedTo(ContentView bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedView = bindable;
            AssociatedView.BindingContextChanged += OnBindingContextChanged;
        }

        protected override void OnDetachingFrom(ContentView bindable)
        {
            base.OnDetachingFrom(bindable);
            AssociatedView.BindingContextChanged -= OnBindingContextChanged;
            AssociatedView = null;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // A null context, or one that is not an IPageModel, stops here, and the existing
            // content is kept.
            if (!(AssociatedView.BindingContext is IPageModel viewModel) || PageFactory == null)
            {
                return;
            }

            if (RequireUiThread)
            {
                try
                {
                    if (PageFactory.Resolve(viewModel) is ContentPage page)
                    {
                        if (AssociatedView?.Content != null)
                        {
                            // Detaches the outgoing content from its model before it is replaced.
                            AssociatedView.Content.BindingContext = null;
                        }

                        // We do not want to copy the BindingContext, or any behaviors attached to the page.

                        AssociatedView.Content = page.Content;
                        AssociatedView.Content.AutomationId = page.AutomationId;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Cleared up front so that content for the previous model is not shown while the
                // new page resolves.
                AssociatedView.Content = null;
                // Resolve on a background thread

                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        return PageFactory.Resolve(viewModel) as ContentPage;
                    }
                    catch
                    {
                        return null;
                    }
                }).ContinueWith(t =>
                {
                    // Result is null when Resolve threw or returned something other than a
                    // ContentPage; because the task catches its own errors, reading Result cannot
                    // rethrow.
                    if (t.Result == null)
                    {
                        return;
                    }

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            // Example: if the context switches from model A to model B while A is
                            // still resolving, A's continuation sees B here and discards its page.
                            if (!ReferenceEquals(AssociatedView?.BindingContext, viewModel))
                            {
                                return;
                            }

                            AssociatedView.Content = t.Result.Content;
                            AssociatedView.Content.AutomationId = t.Result.AutomationId;
                        }
                        catch { }
                    });
                });
            }
        }

        /// <summary>
        /// Adapts the view's event signature to the parameterless override.
        /// </summary>
        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            OnBindingContextChanged();
        }
    }
}
