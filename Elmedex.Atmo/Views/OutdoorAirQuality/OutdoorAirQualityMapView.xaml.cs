using System.Collections.Generic;

using Elmedex.Atmo.Shared;
using Elmedex.Atmo.ViewModels.OutdoorAirQuality;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views.OutdoorAirQuality
{
    /// <summary>
    /// Outdoor air quality map view.
    /// </summary>
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class OutdoorAirQualityMapView : Grid
    {
        /// <summary>
        /// Gets or sets location view model
        /// </summary>
        public LocationViewModel Location
        {
            get
            {
                return (LocationViewModel)this.GetValue(LocationProperty);
            }

            set
            {
                this.SetValue(LocationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets location pin
        /// </summary>
        public LocationPin LocationPin
        {
            get
            {
                return (LocationPin)this.GetValue(LocationPinProperty);
            }

            set
            {
                this.SetValue(LocationPinProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets locations
        /// </summary>
        public IList<LocationPin> Locations
        {
            get
            {
                return (IList<LocationPin>)this.GetValue(LocationsProperty);
            }

            set
            {
                this.SetValue(LocationsProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets identifier
        /// </summary>
        public string Identifier
        {
            get
            {
                return (string)this.GetValue(IdentifierProperty);
            }

            set
            {
                this.SetValue(IdentifierProperty, value);
            }
        }

        /// <summary>
        /// Location bindable property
        /// </summary>
        public static readonly BindableProperty LocationProperty = BindableProperty.Create(
            "Location",
            typeof(LocationViewModel),
            typeof(OutdoorAirQualityMapView),
            default(LocationViewModel),
            BindingMode.TwoWay,
            null,
            OnLocationChanged);

        /// <summary>
        /// Location Pin Bindable Property.
        /// </summary>
        public static readonly BindableProperty LocationPinProperty = BindableProperty.Create(
            "LocationPin",
            typeof(LocationPin),
            typeof(OutdoorAirQualityMapView),
            default(LocationPin),
            BindingMode.TwoWay,
            null,
            OnLocationPinChanged);

        /// <summary>
        /// Location Bindable Property.
        /// </summary>
        public static readonly BindableProperty LocationsProperty = BindableProperty.Create(
            "Locations",
            typeof(IList<LocationPin>),
            typeof(OutdoorAirQualityMapView),
            null,
            BindingMode.TwoWay,
            null,
            OnLocationsChanged);

        /// <summary>
        /// Identifier Bindable Property.
        /// </summary>
        public static readonly BindableProperty IdentifierProperty = BindableProperty.Create(
            "Identifier",
            typeof(string),
            typeof(OutdoorAirQualityMapView),
            default(string),
            BindingMode.TwoWay,
            null,
            OnIdentifierChanged);

        /// <summary>
        /// Initializes a new instance of the OutdoorAirQualityMapView class.
        /// </summary>
        public OutdoorAirQualityMapView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Location Changed Handler.
        /// </summary>
        /// <param name="bindable">Callback sender.</param>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New Value.</param>
        private static void OnLocationChanged(BindableObject bindable, object oldValue, object newValue)
        {
            OutdoorAirQualityMapView view = bindable as OutdoorAirQualityMapView;
            if (view != null && newValue != null)
            {
                view.Location = (LocationViewModel)newValue;
            }
        }

        /// <summary>
        /// Location Pin Changed Handler.
        /// </summary>
        /// <param name="bindable">Callback sender.</param>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New Value.</param>
        private static void OnLocationPinChanged(BindableObject bindable, object oldValue, object newValue)
        {
            OutdoorAirQualityMapView view = bindable as OutdoorAirQualityMapView;
            if (view != null && newValue != null)
            {
                view.LocationPin = (LocationPin)newValue;
            }
        }

        /// <summary>
        /// Location Changed Handler.
        /// </summary>
        /// <param name="bindable">Callback sender.</param>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New Value.</param>
        private static void OnLocationsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            OutdoorAirQualityMapView view = bindable as OutdoorAirQualityMapView;
            if (view != null && newValue != null)
            {
                view.Locations = (IList<LocationPin>)newValue;
            }
        }

        /// <summary>
        /// Identifier Changed Handler.
        /// </summary>
        /// <param name="bindable">Callback sender.</param>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New Value.</param>
        private static void OnIdentifierChanged(BindableObject bindable, object oldValue, object newValue)
        {
            OutdoorAirQualityMapView view = bindable as OutdoorAirQualityMapView;
            if (view != null && newValue != null)
            {
                view.Identifier = (string)newValue;
            }
        }
    }
}
