/*
 * Replaces a ContentView's content with a view resolved from its binding context whenever that
 * context becomes a view model, using one factory shared by all instances. Attaching subscribes to
 * the view's BindingContextChanged event, and detaching unsubscribes and drops the reference. With
 * RequireUiThread true the view is resolved and assigned on the calling thread. Otherwise the
 * content is cleared, the view is resolved on a background task, and the result is assigned on the
 * main thread.
 */
using System;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.ViewModels;
using Elmedex.ConEx.Services.Bootstrapping;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views.Behaviors
{
    public class ResolveViewBehavior : Behavior<ContentView>
    {
        public bool RequireUiThread { get; set; } = true;
        /// <summary>
        /// Static, so every behavior instance uses the same factory; until it is set, context
        /// changes are ignored.
        /// </summary>
        public static IViewFactory<View> ViewFactory { get; set; }

        public ContentView AssociatedView { get; private set; }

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

        /// <summary>
        /// Runs when the behavior's own binding context changes and, through the handler at the
        /// bottom, when the attached view's does; either way it reads the view's context.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var viewModel = AssociatedView.BindingContext as IViewModel;
            // A context that isn't an IViewModel, including null, leaves the current content
            // untouched.
            if (viewModel == null || ViewFactory == null)
                return;

            if (RequireUiThread)
            {
                try
                {
                    // Any resolution error is swallowed, and a null result keeps the existing
                    // content.
                    var view = ViewFactory.Resolve(viewModel);
                    if (view != null)
                        AssociatedView.Content = view;
                }
                catch
                {
                    // Ignored
                }
            }
            else
            {
                // The view shows nothing while the new view is resolved; if resolution fails or
                // yields null, it stays empty.
                AssociatedView.Content = null;

                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        return ViewFactory.Resolve(viewModel);
                    }
                    catch
                    {
                        return null;
                    }
                }).ContinueWith(t =>
                {
                    // Errors inside the task were already turned into null, so reading Result does
                    // not throw here.
                    if (t.Result == null)
                        return;

                    // Content must be set on the main thread, so the assignment is posted there.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            // AssociatedView is read when this runs, so after a detach it is null
                            // and the resulting exception is swallowed.
                            if (!ReferenceEquals(AssociatedView.BindingContext, viewModel))
                                return;
                            AssociatedView.Content = t.Result;
                        }
                        catch
                        {
                            // ignored
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Forwards the view's event to the parameterless override so both triggers share one path.
        /// </summary>
        void OnBindingContextChanged(object sender, EventArgs e)
        {
            OnBindingContextChanged();
        }
    }
}
