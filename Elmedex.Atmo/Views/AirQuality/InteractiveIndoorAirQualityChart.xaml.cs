/*
 * Declares the bindable surface of an interactive indoor air quality chart: the unit type, the
 * list of data points, the overall and visible time ranges, a loaded flag, and a current and a
 * selected point. The class has no drawing or input logic and registers no property-changed
 * callbacks. Each property only stores its value through GetValue/SetValue, which raises the
 * standard PropertyChanged notification. Binding modes set the direction of data flow: most
 * properties are one-way into the chart, SelectedDataPoint is two-way, and the visible range flows
 * only out to the source.
 */
using System;
using System.Collections.Generic;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.AirQuality;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.AirQuality {
	public partial class InteractiveIndoorAirQualityChart : View{
        /// <summary>
        /// Defaults to default(AtmoUnitType), the enum's zero value, until bound.
        /// </summary>
        public static readonly BindableProperty UnitTypeProperty = BindableProperty.Create("UnitType", typeof(AtmoUnitType), typeof(InteractiveIndoorAirQualityChart), default(AtmoUnitType), BindingMode.OneWay, null);

        /// <summary>
        /// Null by default. Only the list reference is stored, so adding or removing items inside
        /// the list raises no property change here.
        /// </summary>
        public static readonly BindableProperty DataProperty = BindableProperty.Create("Data", typeof(IList<IndoorAirQualityDataPoint>), typeof(InteractiveIndoorAirQualityChart), null, BindingMode.OneWay, null);

        /// <summary>
        /// TwoWay by default, so a selection written by the chart flows back to the bound source,
        /// and a source change flows in.
        /// </summary>
        public static readonly BindableProperty SelectedDataPointProperty = BindableProperty.Create("SelectedDataPoint", typeof(IndoorAirQualityDataPoint), typeof(InteractiveIndoorAirQualityChart), null, BindingMode.TwoWay, null);

        /// <summary>
        /// MinimumDateTime and MaximumDateTime default to DateTime.MinValue until bound.
        /// </summary>
        public static readonly BindableProperty MinimumDateTimeProperty = BindableProperty.Create("MinimumDateTime", typeof(DateTime), typeof(InteractiveIndoorAirQualityChart), default(DateTime), BindingMode.OneWay, null);

        public static readonly BindableProperty MaximumDateTimeProperty = BindableProperty.Create("MaximumDateTime", typeof(DateTime), typeof(InteractiveIndoorAirQualityChart), default(DateTime), BindingMode.OneWay, null);

        /// <summary>
        /// False until set.
        /// </summary>
        public static readonly BindableProperty IsDataLoadedProperty = BindableProperty.Create("IsDataLoaded", typeof(bool), typeof(InteractiveIndoorAirQualityChart), false, BindingMode.OneWay, null);

        /// <summary>
        /// One-way, with no change callback; setting it only stores the point and raises
        /// PropertyChanged.
        /// </summary>
        public static readonly BindableProperty CurrentDataPointProperty = BindableProperty.Create("CurrentDataPoint", typeof(IndoorAirQualityDataPoint), typeof(InteractiveIndoorAirQualityChart), null, BindingMode.OneWay, null);

        /// <summary>
        /// OneWayToSource: values the chart writes here are pushed to the bound source, and source
        /// values are never copied into the chart. These two properties therefore report the
        /// visible window rather than control it.
        /// </summary>
        public static readonly BindableProperty MinimumVisibleDateTimeProperty = BindableProperty.Create("MinimumVisibleDateTime", typeof(DateTime), typeof(InteractiveIndoorAirQualityChart), default(DateTime), BindingMode.OneWayToSource, null);

        public static readonly BindableProperty MaximumVisibleDateTimeProperty = BindableProperty.Create("MaximumVisibleDateTime", typeof(DateTime), typeof(InteractiveIndoorAirQualityChart), default(DateTime), BindingMode.OneWayToSource, null);


        public InteractiveIndoorAirQualityChart() {
            InitializeComponent();
        }

        public AtmoUnitType UnitType {
            get { return (AtmoUnitType)GetValue(UnitTypeProperty); }
            set { SetValue(UnitTypeProperty, value); }
        }

        public IList<IndoorAirQualityDataPoint> Data {
            get { return (IList<IndoorAirQualityDataPoint>)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        public IndoorAirQualityDataPoint SelectedDataPoint {
            get { return (IndoorAirQualityDataPoint)GetValue(SelectedDataPointProperty); }
            set { SetValue(SelectedDataPointProperty, value); }
        }
        
        public DateTime MinimumDateTime {
            get { return (DateTime)GetValue(MinimumDateTimeProperty); }
            set { SetValue(MinimumDateTimeProperty, value); }
        }

        public DateTime MaximumDateTime {
            get { return (DateTime)GetValue(MaximumDateTimeProperty); }
            set { SetValue(MaximumDateTimeProperty, value); }
        }

        public bool IsDataLoaded {
            get { return (bool)GetValue(IsDataLoadedProperty); }
            set { SetValue(IsDataLoadedProperty, value); }
        }

        public IndoorAirQualityDataPoint CurrentDataPoint {
            get { return (IndoorAirQualityDataPoint)GetValue(CurrentDataPointProperty); }
            set { SetValue(CurrentDataPointProperty, value); }
        }

        public DateTime MinimumVisibleDateTime {
            get { return (DateTime)GetValue(MinimumVisibleDateTimeProperty); }
            set { SetValue(MinimumVisibleDateTimeProperty, value); }
        }

        public DateTime MaximumVisibleDateTime {
            get { return (DateTime)GetValue(MaximumVisibleDateTimeProperty); }
            set { SetValue(MaximumVisibleDateTimeProperty, value); }
        }
    }
}
