/*
 * Gives a toolbar button a bindable IsVisible by inserting the item into its page's toolbar
 * collection or removing it from there. IsLeftToolbarItem picks which collection is used: the
 * page's ToolbarItems, or the LeftToolbarItems of a LeftToolbarItemsContentPage, which sets this
 * flag when the item is added there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views
{
    public class HideableToolbarItem : ToolbarItem
    {
        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(HideableToolbarItem), true, BindingMode.OneWay, propertyChanged: HandleIsVisibleChanged);
        
        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        /// <summary>
        /// Does nothing until the item's Parent is a Page, so a value set before the item joins a
        /// page changes no collection. The same applies to a left item whose page is not a
        /// LeftToolbarItemsContentPage.
        /// </summary>
        private static void HandleIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var hideableToolbarItem = bindable as HideableToolbarItem;
            var page = hideableToolbarItem?.Parent as Page;
            if (page == null)
            {
                return;
            }
            IList<ToolbarItem> toolbarItems;

            if (hideableToolbarItem.IsLeftToolbarItem)
            {
                toolbarItems = (page as LeftToolbarItemsContentPage)?.LeftToolbarItems;
            }
            else
            {
                toolbarItems = page.ToolbarItems;
            }
            if (toolbarItems == null)
            {
                return;
            }

            var newIsVisible = (bool)newValue;

            // The Contains checks make repeated true or false values harmless. A re-shown item is
            // appended at the end, so its position can change after being hidden.
            if (newIsVisible && !toolbarItems.Contains(hideableToolbarItem))
            {
                toolbarItems.Add(hideableToolbarItem);
            }
            else if (!newIsVisible && toolbarItems.Contains(hideableToolbarItem))
            {
                toolbarItems.Remove(hideableToolbarItem);
            }
        }

        public bool IsLeftToolbarItem
        {
            get { return (bool)GetValue(IsLeftToolbarItemProperty); }
            set { SetValue(IsLeftToolbarItemProperty, value); }
        }

        public static readonly BindableProperty IsLeftToolbarItemProperty =
            BindableProperty.Create(nameof(IsLeftToolbarItem), typeof(bool), typeof(HideableToolbarItem), false, BindingMode.OneWay);
    }
}
