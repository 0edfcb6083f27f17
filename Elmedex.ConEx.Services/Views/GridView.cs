/*
 * Declares a grid-style view as a set of bindable settings (items, template, column count,
 * spacing, item height, padding, scrolling, editing and pull-to-refresh), plus a selection event
 * and directly assigned header and footer views. Selection enters through InvokeItemSelectedEvent.
 * It records the item in the two-way SelectedItem before raising ItemSelected, so a bound view
 * model and listeners such as the command behavior see the same value. Header and Footer are plain
 * properties rather than children, so the grid copies its own binding context to them whenever
 * that context changes.
 */
using System;
using System.Collections;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views
{
    public class GridView : View
    {
        /// <summary>
        /// Typed as IList rather than IEnumerable, so a bound collection must offer indexing and
        /// Count; it defaults to null.
        /// </summary>
        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public double RowSpacing
        {
            get { return (double)GetValue(RowSpacingProperty); }
            set { SetValue(RowSpacingProperty, value); }
        }

        public double ColumnSpacing
        {
            get { return (double)GetValue(ColumnSpacingProperty); }
            set { SetValue(ColumnSpacingProperty, value); }
        }

        public int Columns
        {
            get { return (int)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        public double ItemHeight
        {
            get { return (double)GetValue(ItemHeightProperty); }
            set { SetValue(ItemHeightProperty, value); }
        }

        /// <summary>
        /// Plain property, neither bindable nor a child. It gets a binding context only from
        /// OnBindingContextChanged, so a Header assigned after the grid's context is set keeps its
        /// old context until the next change.
        /// </summary>
        public View Header { get; set; }

        public View Footer { get; set; }

        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        public bool IsScrollable
        {
            get { return (bool)GetValue(IsScrollableProperty); }
            set { SetValue(IsScrollableProperty, value); }
        }

        public bool IsEditing
        {
            get { return (bool)GetValue(IsEditingProperty); }
            set { SetValue(IsEditingProperty, value); }
        }

        public Commands.IAsyncCommand RefreshCommand
        {
            get { return (Commands.IAsyncCommand)GetValue(RefreshCommandProperty); }
            set { SetValue(RefreshCommandProperty, value); }
        }

        public Color RefreshColor
        {
            get { return (Color)GetValue(RefreshColorProperty); }
            set { SetValue(RefreshColorProperty, value); }
        }

        public FileImageSource RefreshImage
        {
            get { return (FileImageSource)GetValue(RefreshImageProperty); }
            set { SetValue(RefreshImageProperty, value); }
        }

        public bool CanRefresh
        {
            get { return (bool)GetValue(CanRefreshProperty); }
            set { SetValue(CanRefreshProperty, value); }
        }

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(GridView), null, BindingMode.OneWay, null,
                OnItemsSourcePropertyChanged);

        /// <summary>
        /// Runs on every ItemsSource change but acts only when the new list is itself an Element,
        /// which is then parented to the grid. For an ordinary list such as List&lt;T&gt;, the
        /// check fails and nothing happens, and an old value is never unparented.
        /// </summary>
        private static void OnItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is Element element && bindable is Element view)
            {
                element.Parent = view;
            }
        }

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(GridView), null, BindingMode.OneWay);

        /// <summary>
        /// Two-way by default, so writes made by InvokeItemSelectedEvent flow back to a bound
        /// source without the binding naming a mode.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(GridView), null, BindingMode.TwoWay);

        public static readonly BindableProperty RowSpacingProperty =
            BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(GridView), default(double), BindingMode.OneWay);

        public static readonly BindableProperty ColumnSpacingProperty =
            BindableProperty.Create(nameof(ColumnSpacing), typeof(double), typeof(GridView), default(double), BindingMode.OneWay);

        /// <summary>
        /// Defaults to one column (and ItemHeight to 44.0). No validation callback exists, so zero
        /// or negative values are stored as given.
        /// </summary>
        public static readonly BindableProperty ColumnsProperty =
            BindableProperty.Create(nameof(Columns), typeof(int), typeof(GridView), 1, BindingMode.OneWay);

        public static readonly BindableProperty ItemHeightProperty =
            BindableProperty.Create(nameof(ItemHeight), typeof(double), typeof(GridView), 44.0, BindingMode.OneWay);

        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(GridView), new Thickness(), BindingMode.OneWay);

        public static readonly BindableProperty IsScrollableProperty =
            BindableProperty.Create(nameof(IsScrollable), typeof(bool), typeof(GridView), true, BindingMode.OneWay);

        public static readonly BindableProperty IsEditingProperty =
            BindableProperty.Create(nameof(IsEditing), typeof(bool), typeof(GridView), false, BindingMode.OneWay);

        public static readonly BindableProperty RefreshCommandProperty =
            BindableProperty.Create(nameof(RefreshCommand), typeof(Commands.IAsyncCommand), typeof(GridView), null, BindingMode.OneWay);

        /// <summary>
        /// Default is a default-constructed Color, not a named colour.
        /// </summary>
        public static readonly BindableProperty RefreshColorProperty =
            BindableProperty.Create(nameof(RefreshColor), typeof(Color), typeof(GridView), new Color(), BindingMode.OneWay);

        public static readonly BindableProperty RefreshImageProperty =
            BindableProperty.Create(nameof(RefreshImage), typeof(FileImageSource), typeof(GridView), null, BindingMode.OneWay);

        public static readonly BindableProperty CanRefreshProperty =
            BindableProperty.Create(nameof(CanRefresh), typeof(bool), typeof(GridView), true, BindingMode.OneWay);

        /// <summary>
        /// Fill and expand in both directions, so the grid takes all the space its parent offers
        /// unless the page overrides these options.
        /// </summary>
        public GridView()
        {
            VerticalOptions = HorizontalOptions = LayoutOptions.FillAndExpand;
        }

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        /// <summary>
        /// SelectedItem is updated first, so handlers that read it, or a two-way bound source,
        /// already hold e.SelectedItem. Setting SelectedItem directly raises no ItemSelected, and a
        /// null item still raises the event.
        /// </summary>
        public void InvokeItemSelectedEvent(object sender, SelectedItemChangedEventArgs e)
        {
            SelectedItem = e.SelectedItem;
            ItemSelected?.Invoke(sender, e);
        }

        /// <summary>
        /// The base call comes first so BindingContext holds the new value before it is copied; a
        /// null Header or Footer is skipped.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Header != null)
                Header.BindingContext = BindingContext;
            if (Footer != null)
                Footer.BindingContext = BindingContext;
        }
    }
}
