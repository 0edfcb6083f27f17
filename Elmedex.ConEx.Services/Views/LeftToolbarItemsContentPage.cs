/*
 * Content page with a second, left-hand collection of toolbar items. Items added to it are
 * parented to the page and flagged as left items, which is what lets HideableToolbarItem find this
 * collection when its visibility toggles. Binding context is pushed to these items by hand after
 * each change.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views
{
    public class LeftToolbarItemsContentPage : ContentPage
    {
        readonly ObservableCollection<ToolbarItem> _leftToolbarItems;

        public LeftToolbarItemsContentPage()
        {
            _leftToolbarItems = new ObservableCollection<ToolbarItem>();
            _leftToolbarItems.CollectionChanged += LeftToolbarItems_CollectionChanged;
        }

        public ObservableCollection<ToolbarItem> LeftToolbarItems
        {
            get => _leftToolbarItems;
            // Copies into the existing collection instead of replacing it, which keeps the
            // CollectionChanged subscription. The Clear raises a reset that the handler ignores,
            // and a null value throws after the clear.
            set
            {
                _leftToolbarItems.Clear();

                foreach (ToolbarItem item in value)
                {
                    _leftToolbarItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Only Add is handled, so removed or replaced items keep their Parent and their left-item
        /// flag.
        /// </summary>
        void LeftToolbarItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != NotifyCollectionChangedAction.Add)
            {
                return;
            }

            foreach (Element element in e.NewItems)
            {
                element.Parent = this;
                var hideableToolbarItem = element as HideableToolbarItem;
                if (hideableToolbarItem != null)
                {
                    hideableToolbarItem.IsLeftToolbarItem = true;
                }
            }
        }

        protected override void OnBindingContextChanged()
        {
            // The catch covers only the base call and the posting; the posted loop runs later,
            // outside it.
            try
            {
                base.OnBindingContextChanged();

                // This data gets applied to the toolbar items during a binding context change, but we need to do it manually
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Snapshot via ToArray: applying the context can fire an IsVisible binding
                    // that removes an item from this collection, which would break a live
                    // enumeration.
                    foreach (ToolbarItem item in LeftToolbarItems.ToArray())
                        SetInheritedBindingContext(item, BindingContext);
                });
            }
            catch (Exception)
            {}
        }
    }
}
