/*
 * Lays out a list of items as grid rows, one row per item, with each item's template children
 * placed side by side in consecutive columns of that row. Assigning a non-null ItemsSource
 * triggers a full rebuild, and if the list raises collection change events, each event rebuilds
 * the whole grid again. Tapping any rendered child writes its item into SelectedItem, which binds
 * two-way back to the source. Rendering instantiates ItemTemplate once per item, so the template
 * is read each time the grid is rebuilt.
 */
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class BindableGrid : Grid
    {
        /// <summary>
        /// Only this property has a change callback, so changing ItemTemplate or Columns does not
        /// re-render the items by itself.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            "ItemsSource",
            typeof(IList),
            typeof(BindableGrid),
            null,
            BindingMode.OneWay,
            null,
            OnItemsSourcePropertyChanged);

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            "ItemTemplate",
            typeof(DataTemplate),
            typeof(BindableGrid));

        /// <summary>
        /// Two-way so that a tap, which sets this from inside the grid, flows back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            "SelectedItem",
            typeof(object),
            typeof(BindableGrid),
            null,
            BindingMode.TwoWay);

        public static readonly BindableProperty ColumnsProperty = BindableProperty.Create(
            "Columns",
            typeof(int),
            typeof(BindableGrid),
            1);

        public BindableGrid()
        {
            VerticalOptions = HorizontalOptions = LayoutOptions.FillAndExpand;
            // Starts with empty row and column collections that Columns and RequestRender fill
            // later.
            RowDefinitions = new RowDefinitionCollection();
            ColumnDefinitions = new ColumnDefinitionCollection();
        }

        public IList ItemsSource
        {
            get => (IList) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate) GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public int Columns
        {
            get => (int) GetValue(ColumnsProperty);
            set
            {
                // Column definitions are rebuilt from scratch in this CLR setter: Columns = 3
                // gives three Auto-width columns. ColumnsProperty has no change callback, so only
                // assignments through this setter rebuild them.
                SetValue(ColumnsProperty, value);
                ColumnDefinitions.Clear();
                for (var i = 0; i < value; i++)
                    ColumnDefinitions.Add(new ColumnDefinition
                        {Width = GridLength.Auto});
            }
        }

        private static void OnItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is BindableGrid bg)) return;
            // Renders only for a non-null list, so setting ItemsSource to null leaves the current
            // rows and children in place.
            if (newValue != null)
                bg.RequestRender();
            // Detaching from the old collection first stops a replaced list from still
            // re-rendering this grid.
            if (oldValue is INotifyCollectionChanged c) c.CollectionChanged -= bg.ItemsSourceChanged;
            if (!(newValue is INotifyCollectionChanged collectionChanged)) return;
            collectionChanged.CollectionChanged += bg.ItemsSourceChanged;
        }

        private void RequestRender()
        {
            // Clears everything first, so every render is a full rebuild rather than an
            // incremental update; a list of 4 items gets 4 equal star-height rows.
            RowDefinitions.Clear();
            Children.Clear();
            for (int i = 0, c = ItemsSource.Count; i < c; i++) // Get the Count of 'Rows' to Create
                RowDefinitions.Add(new RowDefinition {Height = GridLength.Star});

            var col = 0;
            var row = 0;
            foreach (var item in ItemsSource) // Iterate Through the 'Items'
            {
                // A fresh copy of the template for each item; its root is used as a Layout whose
                // children become the row's cells.
                var content = ItemTemplate.CreateContent() as Layout;
                var children = content.Children;
                // Each pass takes the first remaining child, so the loop ends only once the
                // template layout reports no children left. Children fill columns 0, 1, 2 and so
                // on of the item's row, so a three-child template uses three columns.
                while (children.Count > 0) // Iterate Through the Children in the Item
                {
                    var child = children[0] as View;

                    child.BindingContext = item; // Set BindingContext to Item (Applies to All Children)
                    // The tap command captures this iteration's item, so each cell selects the
                    // item of its own row.
                    child.GestureRecognizers
                        .Add(new TapGestureRecognizer
                        {
                            Command = new Command(() => SelectedItem = item)
                        });
                    Children.Add(child, col++, row); // Add Child to Column and Row
                }

                col = 0; // Reset Column
                row++; // Iterate to Next Row
            }
        }

        private void ItemsSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // An add, remove or reset event all lead to the same full rebuild.
            RequestRender();
        }
    }
}
