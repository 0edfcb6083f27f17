/*
 * Keeps a Picker's string Items in step with a bound list and links the picker's index-based
 * selection to an object-valued SelectedItem. A new ItemsSource repopulates Items with each
 * element's ToString, null elements shown as empty strings, and an observable source then adds or
 * removes strings as the collection reports changes. Setting SelectedItem finds an element by its
 * string form and moves SelectedIndex; a user choice changes SelectedIndex, which
 * OnPropertyChanged turns back into SelectedItem, so the two properties feed each other.
 */
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class BindablePicker : Picker
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            "ItemsSource",
            typeof(IList),
            typeof(BindablePicker),
            null,
            BindingMode.OneWay,
            null,
            OnItemsSourcePropertyChanged);

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            "SelectedItem",
            typeof(object),
            typeof(BindablePicker),
            null,
            BindingMode.TwoWay,
            null,
            OnSelectedItemPropertyChanged);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(
                "FontSize",
                typeof(double),
                typeof(BindablePicker),
                -1d,
                defaultValueCreator: x => Device.GetNamedSize(NamedSize.Default, (Picker) x));

        /// <summary>
        /// Exposed through the Icon property below.
        /// </summary>
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(
            "Image",
            typeof(string),
            typeof(BindablePicker),
            string.Empty);

        /// <summary>
        /// Holds the exact delegate subscribed to the current collection so it can be detached when
        /// ItemsSource is replaced.
        /// </summary>
        private NotifyCollectionChangedEventHandler _collectionChangedHandler;

        public IList ItemsSource
        {
            get => (IList) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public double FontSize
        {
            get => (double) GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public string Icon
        {
            get => (string) GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        private static void OnItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var picker = (BindablePicker) bindable;

            if (oldValue is INotifyCollectionChanged oldObservableCollection && picker._collectionChangedHandler != null)
            {
                oldObservableCollection.CollectionChanged -= picker._collectionChangedHandler;
                picker._collectionChangedHandler = null;
            }

            if (newValue is INotifyCollectionChanged newObservableCollection)
            {
                // Added items are appended at the end of Items whatever their position in the
                // source; removed items are matched by string, and the first equal entry is
                // removed.
                picker._collectionChangedHandler = (sender, e) =>
                {
                    if (e.NewItems != null)
                        foreach (var item in e.NewItems)
                            picker.Items.Add((item ?? "").ToString());

                    if (e.OldItems != null)
                        foreach (var item in e.OldItems)
                            picker.Items.Remove((item ?? "").ToString());
                };
                newObservableCollection.CollectionChanged += picker._collectionChangedHandler;
            }

            // When ItemsSource becomes null, Items keeps its previous contents.
            if (newValue == null)
                return;

            // Full repopulation runs after the subscription, so a plain IList and an observable
            // list both start from the same contents.
            picker.Items.Clear();

            foreach (var item in (IList) newValue)
                picker.Items.Add((item ?? "").ToString());
        }

        private static void OnSelectedItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var picker = (BindablePicker) bindable;

            if (picker.ItemsSource != null)
            {
                // Scans from the end and stops at the last element whose string equals the new
                // value's string: source ["a","b","a"] with "a" gives index 2. No match leaves
                // index at -1, which clears the picker's selection; a null value matches a null
                // element.
                var index = picker.ItemsSource.Count - 1;
                for (;
                    index >= 0 && picker.ItemsSource[index]?.ToString() != newValue?.ToString();
                    index--)
                {
                }

                picker.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Returns the position of the first element that is the same reference as obj, since == on
        /// object compares references, or -1 if there is none.
        /// </summary>
        private static int IndexOf(IEnumerable self, object obj)
        {
            var output = -1;

            var e = self.GetEnumerator();
            e.Reset();

            for (var i = 0; e.MoveNext(); i++)
                if (e.Current == obj)
                {
                    output = i;
                    break;
                }

            return output;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Maps a chosen index back to the source element. Setting SelectedItem runs the lookup
            // above, which picks the last element with the same string, so with duplicate strings
            // a choice of index 0 in ["a","b","a"] can end at index 2.
            if (propertyName == "SelectedIndex" && ItemsSource != null && SelectedIndex >= 0)
                SelectedItem = ItemsSource[SelectedIndex];
        }
    }
}
