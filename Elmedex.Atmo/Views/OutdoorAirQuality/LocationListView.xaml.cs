/*
 * Keeps a search entry's focus in step with a LocationListViewModel and hands tapped search
 * results to it. Focus changes set IsSearchFocused. Hiding the view drops the entry's focus, so
 * that flag also goes false. A tap climbs from the tapped view to its ViewCell and then to the
 * ListView to read the result and the view model.
 */
using System;
using System.ComponentModel;
using Elmedex.Atmo.Shared;
using Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;
using Elmedex.ConEx.Domain.Models.Geo;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class LocationListView : ContentView
	{
		public LocationListView ()
		{
			InitializeComponent ();
			PropertyChanged += Internal_PropertyChanged;
			
			_searchEntry.PropertyChanged += SearchEntry_PropertyChanged;
		}

		private void SearchEntry_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsFocused")
			{
				LocationListViewModel viewModel = BindingContext as LocationListViewModel;

				if (viewModel != null)
				{
					viewModel.IsSearchFocused = _searchEntry.IsFocused;
				}
			}
		}

		private void Internal_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == IsVisibleProperty.PropertyName)
			{
				if (!IsVisible)
				{
					_searchEntry.Unfocus ();
				}
			}
		}

		void Handle_SearchResultTapped (object sender, EventArgs e)
		{
			var view = sender as View;
			if (view != null)
			{
				// Every cast is checked, so a tap is ignored unless the view sits directly in a
				// ViewCell inside a ListView whose contexts have the expected types.
				var viewCell = view.Parent as ViewCell;
				if (viewCell != null)
				{
					var listView = viewCell.Parent as ListView;
					if (listView != null)
					{
						var searchResult = viewCell.BindingContext as LocationSearchCompletion;
						var viewModel = listView.BindingContext as LocationListViewModel;
						if (searchResult != null && viewModel != null)
						{
							viewModel.SelectedSearchResult = searchResult;
						}
					}
				}
			}

		}
	}
}
