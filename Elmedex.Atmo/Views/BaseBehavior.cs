/*
 * Keeps the behavior's own BindingContext equal to that of the object it is attached to, so
 * bindings declared on a derived behavior resolve against the same data as the control.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class BaseBehavior<T> : Behavior<T> where T : BindableObject
    {
        public T AssociatedObject { get; private set; }

        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);

            AssociatedObject = bindable;

            // A null context is not copied, so the behavior keeps whatever context it had until
            // the control raises its first change.
            if (bindable.BindingContext != null)
                BindingContext = bindable.BindingContext;

            bindable.BindingContextChanged += OnBindingContextChanged;
        }

        protected override void OnDetachingFrom(T bindable)
        {
            base.OnDetachingFrom(bindable);
            // Unsubscribing before clearing AssociatedObject matters, because the handler reads
            // AssociatedObject.BindingContext.
            bindable.BindingContextChanged -= OnBindingContextChanged;
            AssociatedObject = null;
        }

        void OnBindingContextChanged(object sender, System.EventArgs e)
        {
            OnBindingContextChanged();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            BindingContext = AssociatedObject.BindingContext;
        }
    }
}
