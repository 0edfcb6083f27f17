/*
 * Backs a unit card whose loading flag, editing flag, two commands and drag handle are exposed to
 * XAML and outer pages. Taps on the indoor-air and filter areas do not invoke the bound commands.
 * They look at the BindingContext at tap time and call the matching navigation command on that
 * view model's UnitListPageModel, passing the view model itself as the argument. Only two view
 * model types are recognised; with any other BindingContext a tap does nothing.
 */
using System;
using System.Windows.Input;
using Elmedex.Atmo.ViewModels.Unit;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Unit
{
    public partial class AtmoUnitCardView : ContentView
    {
        /// <summary>
        /// Defaults to false; TwoWay means a value the view sets also flows back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(
            nameof(IsLoading),
            typeof(bool),
            typeof(AtmoUnitCardView),
            false,
            BindingMode.TwoWay);

        public static readonly BindableProperty IsEditingProperty = BindableProperty.Create(
            nameof(IsEditing),
            typeof(bool),
            typeof(AtmoUnitCardView),
            false,
            BindingMode.TwoWay);

        public static readonly BindableProperty IndoorAirQualityCommandProperty = BindableProperty.Create(
            nameof(IndoorAirQualityCommand),
            typeof(ICommand),
            typeof(AtmoUnitCardView),
            null,
            BindingMode.TwoWay);

        public static readonly BindableProperty FiltersCommandProperty = BindableProperty.Create(
            nameof(FiltersCommand),
            typeof(ICommand),
            typeof(AtmoUnitCardView),
            null,
            BindingMode.TwoWay);

        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        public bool IsEditing
        {
            get => (bool)GetValue(IsEditingProperty);
            set => SetValue(IsEditingProperty, value);
        }

        public ICommand IndoorAirQualityCommand
        {
            get => (ICommand)GetValue(IndoorAirQualityCommandProperty);
            set => SetValue(IndoorAirQualityCommandProperty, value);
        }

        public ICommand FiltersCommand
        {
            get => (ICommand)GetValue(FiltersCommandProperty);
            set => SetValue(FiltersCommandProperty, value);
        }

        /// <summary>
        /// Hands out the element the XAML names _dragHandle; the field is assigned by
        /// InitializeComponent, so it is null before the constructor has finished.
        /// </summary>
        public View DragHandle => _dragHandle;

        public AtmoUnitCardView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The type check picks the view model branch, and both branches route to the same
        /// page-model command, so the navigation target receives whichever card view model was
        /// tapped.
        /// </summary>
        void IndoorAir_Tapped(object sender, EventArgs e)
        {
            if (BindingContext is SkyUnitViewModel skyUnitViewModel)
            {
                skyUnitViewModel.UnitListPageModel.NavigateToIndoorAirQualityHistory.ExecuteAsync(skyUnitViewModel);
            }
            else if (BindingContext is MiniUnitViewModel miniUnitViewModel)
            {
                miniUnitViewModel.UnitListPageModel.NavigateToIndoorAirQualityHistory.ExecuteAsync(miniUnitViewModel);
            }
        }

        /// <summary>
        /// Follows the same dispatch as IndoorAir_Tapped but calls the page model's filters
        /// navigation instead.
        /// </summary>
        void FilterButton_Tapped(object sender, EventArgs e)
        {
            if (BindingContext is SkyUnitViewModel skyUnitViewModel)
            {
                skyUnitViewModel.UnitListPageModel.NavigateToFilters.ExecuteAsync(skyUnitViewModel);
            }
            else if (BindingContext is MiniUnitViewModel miniUnitViewModel)
            {
                miniUnitViewModel.UnitListPageModel.NavigateToFilters.ExecuteAsync(miniUnitViewModel);
            }
        }
    }
}
