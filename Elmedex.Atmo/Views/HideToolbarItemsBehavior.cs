/*
 * Hides and restores a page's toolbar items as the IsVisible property changes, usually through a
 * binding against the page's view model. The behavior follows the page's BindingContext and keeps
 * a snapshot of the page's items. It clears the page's list to hide the items and re-adds the
 * snapshot to show them.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
	/// <summary>Behavior for showing/hiding page toolbar items.</summary>
	public class HideToolbarItemsBehavior : Behavior<Page>
	{
		public static readonly BindableProperty IsVisibleProperty =
			BindableProperty.Create(
			propertyName: "IsVisible",
			returnType: typeof(bool),
			declaringType: typeof(HideToolbarItemsBehavior),
			defaultValue: true,
			defaultBindingMode: BindingMode.OneWay,
			validateValue: null,
			propertyChanged: HandleIsVisiblePropertyChanged);
		
		/// <summary>Gets or sets a value for whether the toolbar items are visible.</summary>
		public bool IsVisible
		{
			get { return (bool) GetValue(IsVisibleProperty); }
			set { SetValue(IsVisibleProperty, value); }
		}

		protected override void OnAttachedTo(Page bindable)
		{
			base.OnAttachedTo(bindable);

			_page = bindable;

			_page.BindingContextChanged += Page_BindingContextChanged;
		}

		protected override void OnDetachingFrom(Page bindable)
		{
			// Hidden items go back to the page, and dropping the snapshot means a later attach
			// captures the page's items afresh.
			if (_toolbarItems != null && !_page.ToolbarItems.Any())
			{
				foreach (var toolbarItem in _toolbarItems)
					_page.ToolbarItems.Add(toolbarItem);
			}
			_toolbarItems = null;
			
			_page.BindingContextChanged -= Page_BindingContextChanged;
			_page = null;
			
			base.OnDetachingFrom(bindable);
		}

		private static void HandleIsVisiblePropertyChanged (BindableObject bindable, object oldValue, object newValue)
		{
			var carousel = bindable as HideToolbarItemsBehavior;

			if (carousel == null)
				return;

			var page = carousel._page;

			if (page == null)
				return;

			// The snapshot is taken on the first change after attaching. For example, on a page
			// with two items, setting IsVisible to false saves both and clears the page; setting
			// it to true re-adds both in their old order.
			if (carousel._toolbarItems == null)
				carousel._toolbarItems = new List<ToolbarItem>(carousel._page.ToolbarItems);

			var toolbarItems = carousel._toolbarItems;

			if (!toolbarItems.Any())
				return;

			// Items are re-added only to an empty list and cleared only from a non-empty one, so
			// repeated values never duplicate items.
			if (carousel.IsVisible && !page.ToolbarItems.Any())
			{
				foreach (var toolbarItem in toolbarItems)
					page.ToolbarItems.Add(toolbarItem);
			}
			else if (!carousel.IsVisible && page.ToolbarItems.Any())
			{
				page.ToolbarItems.Clear();
			}
		}

		void Page_BindingContextChanged(object sender, System.EventArgs e)
		{
			BindingContext = _page.BindingContext;

			OnBindingContextChanged();
		}

		Page _page;
		IEnumerable<ToolbarItem> _toolbarItems;
	}
}
