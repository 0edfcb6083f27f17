/*
 * Code-behind for a saved-location card whose four command slots and two mode flags are all
 * two-way bindable properties, so a parent page or item template supplies the actions and can read
 * or drive the edit and delete state. The delete-button handler toggles IsDeleting. The
 * OnPropertyChanged override clears IsDeleting whenever IsEditing is false, so delete mode cannot
 * outlast edit mode. DragHandle hands callers the _dragHandle element built by InitializeComponent
 * from the markup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views {
    public partial class SavedLocationCardView : ContentView {
        /// <summary>
        /// The four command properties default to null, so a card with nothing bound has no action
        /// behind its buttons.
        /// </summary>
        public static readonly BindableProperty AddFavoriteCommandProperty =
            BindableProperty.Create(
                nameof(AddFavoriteCommand),
                typeof(ICommand),
                typeof(SavedLocationCardView),
                null,
                BindingMode.TwoWay);

        public static readonly BindableProperty EditFavoriteCommandProperty =
            BindableProperty.Create(
                nameof(EditFavoriteCommand),
                typeof(ICommand),
                typeof(SavedLocationCardView),
                null,
                BindingMode.TwoWay);

        public static readonly BindableProperty RemoveFavoriteCommandProperty =
            BindableProperty.Create(
                nameof(RemoveFavoriteCommand),
                typeof(ICommand),
                typeof(SavedLocationCardView),
                null,
                BindingMode.TwoWay);

        public static readonly BindableProperty DeleteCommandProperty =
            BindableProperty.Create(
                nameof(DeleteCommand),
                typeof(ICommand),
                typeof(SavedLocationCardView),
                null,
                BindingMode.TwoWay);

        /// <summary>
        /// Defaults to false; setting it to false, whether from code or a binding, also clears
        /// IsDeleting through the override below.
        /// </summary>
        public static readonly BindableProperty IsEditingProperty =
            BindableProperty.Create(
                nameof(IsEditing),
                typeof(bool),
                typeof(SavedLocationCardView),
                false,
                BindingMode.TwoWay);

        public static readonly BindableProperty IsDeletingProperty =
            BindableProperty.Create(
                nameof(IsDeleting),
                typeof(bool),
                typeof(SavedLocationCardView),
                false,
                BindingMode.TwoWay);

        public View DragHandle => _dragHandle;

        public SavedLocationCardView() {
            InitializeComponent();
        }

        public ICommand AddFavoriteCommand {
            get => (ICommand) GetValue(AddFavoriteCommandProperty);
            set => SetValue(AddFavoriteCommandProperty, value);
        }

        public ICommand EditFavoriteCommand {
            get => (ICommand) GetValue(EditFavoriteCommandProperty);
            set => SetValue(EditFavoriteCommandProperty, value);
        }

        public ICommand RemoveFavoriteCommand {
            get => (ICommand) GetValue(RemoveFavoriteCommandProperty);
            set => SetValue(RemoveFavoriteCommandProperty, value);
        }

        public ICommand DeleteCommand {
            get => (ICommand) GetValue(DeleteCommandProperty);
            set => SetValue(DeleteCommandProperty, value);
        }

        public bool IsEditing {
            get => (bool) GetValue(IsEditingProperty);
            set => SetValue(IsEditingProperty, value);
        }

        public bool IsDeleting {
            get => (bool) GetValue(IsDeletingProperty);
            set => SetValue(IsDeletingProperty, value);
        }

        /// <summary>
        /// Toggling rather than setting means a second press on the same button leaves delete mode
        /// again.
        /// </summary>
        void OnDeleteClicked(object sender, EventArgs e) {
            IsDeleting = !IsDeleting;
        }

        /// <summary>
        /// Runs for every property change on the view, bindable ones included; propertyName carries
        /// the property's name, so it is matched with nameof.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);

            // Example: with IsEditing and IsDeleting both true, setting IsEditing to false lands
            // here and sets IsDeleting to false, so edit mode reopens without delete mode.
            if(propertyName == nameof(IsEditing) && !IsEditing) {
                IsDeleting = false;
            }
        }
    }
}
