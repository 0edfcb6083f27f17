/*
 * Turns ListView selection into a bindable command. While the behavior is attached, each
 * ItemSelected the list raises runs Command with the full SelectedItemChangedEventArgs, so the
 * command reads the item from its SelectedItem property.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views.Behaviors
{
    public class ListViewItemSelectedCommandBehavior : Behavior<ListView>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ListViewItemSelectedCommandBehavior));

        public ListView AssociatedView
        {
            private set;
            get;
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(ListView bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedView = bindable;
            AssociatedView.ItemSelected += ListView_ItemSelected;
        }

        /// <summary>
        /// Unsubscribes from the passed list first, then clears AssociatedView, so the detached
        /// behavior keeps no reference to it.
        /// </summary>
        protected override void OnDetachingFrom(ListView bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.ItemSelected -= ListView_ItemSelected;
            AssociatedView = null;
        }

        /// <summary>
        /// A null Command makes selection a no-op; Execute runs without a CanExecute check,
        /// including when the selection is cleared to null.
        /// </summary>
        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (Command == null)
            {
                return;
            }

            Command.Execute(e);
        }
    }
}
