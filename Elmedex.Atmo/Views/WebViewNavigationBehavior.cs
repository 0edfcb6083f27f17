/*
 * Forwards a web view's Navigating and Navigated events to bindable commands and passes the event
 * args as the command parameter. Attaching hooks the events and keeps a reference to the view.
 * Each binding-context change on the view is copied to the behavior, so the command bindings
 * resolve against the same context. Detaching unhooks all three handlers.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class WebViewNavigationBehavior : Behavior<WebView>
    {
        /// <summary>
        /// One-way bindable, so a command can be bound from the binding context. The default is
        /// null, which makes the matching handler return without doing anything.
        /// </summary>
        public static readonly BindableProperty NavigatingCommandProperty =
                   BindableProperty.Create("NavigatingCommand", typeof(ICommand), typeof(WebViewNavigationBehavior), null, BindingMode.OneWay);

        public static readonly BindableProperty NavigatedCommandProperty =
                   BindableProperty.Create("NavigatedCommand", typeof(ICommand), typeof(WebViewNavigationBehavior), null, BindingMode.OneWay);

        public ICommand NavigatingCommand
        {
            get { return (ICommand)GetValue(NavigatingCommandProperty); }
            set { SetValue(NavigatingCommandProperty, value); }
        }

        public ICommand NavigatedCommand
        {
            get { return (ICommand)GetValue(NavigatedCommandProperty); }
            set { SetValue(NavigatedCommandProperty, value); }
        }

        /// <summary>
        /// Set only while attached and cleared to null on detach.
        /// </summary>
        public WebView AssociatedObject { get; private set; }

        protected override void OnAttachedTo(WebView bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedObject = bindable;

            bindable.BindingContextChanged += OnBindingContextChanged;
            bindable.Navigating += Bindable_Navigating;
            bindable.Navigated += Bindable_Navigated;
        }

        protected override void OnDetachingFrom(WebView bindable)
        {
            base.OnDetachingFrom(bindable);

            bindable.BindingContextChanged -= OnBindingContextChanged;
            bindable.Navigating -= Bindable_Navigating;
            bindable.Navigated -= Bindable_Navigated;
            AssociatedObject = null;
        }

        void OnBindingContextChanged(object sender, EventArgs e)
        {
            OnBindingContextChanged();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The behavior takes the view's context, so bindings on its command properties resolve
            // against it.
            BindingContext = AssociatedObject.BindingContext;
        }

        private void Bindable_Navigating(object sender, WebNavigatingEventArgs e)
        {
            if (NavigatingCommand == null)
            {
                return;
            }

            // The event args go to both CanExecute and Execute. The command can read the target
            // URL and, for Navigating, set Cancel to stop the load.
            if (NavigatingCommand.CanExecute(e))
            {
                NavigatingCommand.Execute(e);
            }
        }

        private void Bindable_Navigated(object sender, WebNavigatedEventArgs e)
        {
            if (NavigatedCommand == null)
            {
                return;
            }

            if (NavigatedCommand.CanExecute(e))
            {
                NavigatedCommand.Execute(e);
            }
        }
    }
}
