/*
 * Behavior that calls Redraw on its attached view when a "CurrentCultureChanged" message carrying
 * a CultureInfo arrives from an ICultureService sender. It subscribes when attached and
 * unsubscribes when detached. The handler also unsubscribes itself after the first message, so
 * each attachment redraws at most once.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class RedrawBehavior<T> : Behavior<T> where T : VisualElement, IRedrawable
    {
        public T AssociatedView { get; private set; }

        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);

            // Stored so that the message handler, which receives only the sender and the culture,
            // knows which view to redraw.
            AssociatedView = bindable;

            Subscribe();
        }

        void OnBindingContextChanged(object sender, EventArgs e)
        {
            OnBindingContextChanged();
        }

        protected override void OnDetachingFrom(T bindable)
        {
            base.OnDetachingFrom(bindable);

            Unsubscribe();
        }

        private void Subscribe()
        {
            ConEx.Services.Messaging.SafeMessagingCenter.Subscribe<ConEx.Services.Culture.ICultureService, CultureInfo>(this, "CurrentCultureChanged", (arg1, arg2) =>
            {
                if (AssociatedView != null)
                {
                    AssociatedView.Redraw();
                }

                Unsubscribe();
            });
        }

        private void Unsubscribe()
        {
            ConEx.Services.Messaging.SafeMessagingCenter.Unsubscribe<ConEx.Services.Culture.ICultureService, CultureInfo>(this, "CurrentCultureChanged");
        }
    }
}
