/*
 * Turns GridView selection into a bindable command. While the behavior is attached, every
 * ItemSelected raised by the grid, which comes only through InvokeItemSelectedEvent, runs Command
 * with the whole SelectedItemChangedEventArgs rather than the selected item alone.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views.Behaviors
{
    public class GridViewItemSelectedCommandBehavior : Behavior<GridView>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(GridViewItemSelectedCommandBehavior));

        public GridView AssociatedView
        {
            private set;
            get;
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(GridView bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedView = bindable;
            AssociatedView.ItemSelected += GridView_ItemSelected;
        }

        /// <summary>
        /// Unsubscribes from the passed view, then clears AssociatedView, so no reference to the
        /// grid is kept after detaching.
        /// </summary>
        protected override void OnDetachingFrom(GridView bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.ItemSelected -= GridView_ItemSelected;
            AssociatedView = null;
        }

        /// <summary>
        /// With no command the selection is ignored; CanExecute is not checked before Execute.
        /// </summary>
        void GridView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (Command == null)
            {
                return;
            }

            Command.Execute(e);
        }
    }
}
