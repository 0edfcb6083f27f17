/*
 * Shows a unit's connection status as label text and colour, and keeps a matching screen-reader
 * description. Four bindable properties (operating mode, location, connection type, connection
 * state) share one change callback. A culture-change message from the messaging center leads to
 * the same work. Every path calls SetText and then SetAccessibility, and that order matters
 * because the description reads the Text just written. Localized strings come from the content
 * service resolved in the constructor, so that service must exist before either method runs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Internationalization.Translators;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Services.Culture;
using Elmedex.ConEx.Services.Messaging;
using Elmedex.ConEx.Services.Persistence;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    /// <summary>
    /// Control which represents status of a single unit.
    /// </summary>
    public class StatusLabel : Label
    {
        #region Private Properties

        /// <summary>
        /// Source of every localized message and accessibility part, looked up by string key. It is
        /// resolved once in the constructor and then used by SetText and SetAccessibility.
        /// </summary>
        private readonly IReplicatedContentService _contentService;

        #endregion Private Properties

        #region Public Properties

        /// <summary>
        /// Defaults to Initializing. It affects only the text colour, and only when the state is
        /// Connected.
        /// </summary>
        public static readonly BindableProperty OperatingModeProperty = BindableProperty.Create(
                                                                                                "OperatingMode",
                                                                                                typeof(OperatingMode),
                                                                                                typeof(StatusLabel),
                                                                                                OperatingMode.Initializing,
                                                                                                BindingMode.TwoWay,
                                                                                                propertyChanged: OnPropertyChanged);

        public OperatingMode OperatingMode
        {
            get => (OperatingMode)GetValue(OperatingModeProperty);
            set => SetValue(OperatingModeProperty, value);
        }

        /// <summary>
        /// Read only in the Connected state, where the location name, translated through
        /// LocationTranslator, becomes the label text.
        /// </summary>
        public static readonly BindableProperty LocationProperty = BindableProperty.Create(
                                                                                            "Location",
                                                                                            typeof(Location),
                                                                                            typeof(StatusLabel),
                                                                                            Location.Other,
                                                                                            BindingMode.TwoWay,
                                                                                            propertyChanged: OnPropertyChanged);

        public Location Location
        {
            get => (Location)GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }

        /// <summary>
        /// Chooses between Bluetooth and Wi-Fi wording while connecting or searching. Any value
        /// other than Bluetooth, None included, gets the Wi-Fi string.
        /// </summary>
        public static readonly BindableProperty ConnectionTypeProperty = BindableProperty.Create(
                                                                                                "ConnectionType",
                                                                                                typeof(ConnectionType),
                                                                                                typeof(StatusLabel),
                                                                                                ConnectionType.None,
                                                                                                BindingMode.TwoWay,
                                                                                                propertyChanged: OnPropertyChanged);

        public ConnectionType ConnectionType
        {
            get => (ConnectionType)GetValue(ConnectionTypeProperty);
            set => SetValue(ConnectionTypeProperty, value);
        }

        /// <summary>
        /// Drives the switch in SetText. Its default, Connecting, means a new label shows the
        /// yellow connecting message until a state is bound.
        /// </summary>
        public static readonly BindableProperty ConnectionStateProperty = BindableProperty.Create(
                                                                                                "ConnectionState",
                                                                                                typeof(ConnectionState),
                                                                                                typeof(StatusLabel),
                                                                                                ConnectionState.Connecting,
                                                                                                BindingMode.TwoWay,
                                                                                                propertyChanged: OnPropertyChanged);

        public ConnectionState ConnectionState
        {
            get => (ConnectionState)GetValue(ConnectionStateProperty);
            set => SetValue(ConnectionStateProperty, value);
        }

        #endregion Public Properties

        #region Constructor

        /// <summary>
        /// Create new instance.
        /// </summary>
        public StatusLabel()
        {
            // Resolved before the first SetText call below, which needs it for every state except
            // Connected.
            _contentService = ((App)App.Current).Resolve<IReplicatedContentService>();

            // Event handlers
            SafeMessagingCenter.Subscribe<ICultureService, CultureInfo>(this, "CurrentCultureChanged", OnCurrentCultureChanged);

            // Property defaults do not raise the change callback, so text and description are
            // built here once for the initial values.
            SetText();
            SetAccessibility();
        }

        #endregion Constructor

        #region Event Handlers

        /// <summary>
        /// Fired when a bindable property is changed.
        /// </summary>
        /// <param name="bindable">Reference to calling control.</param>
        /// <param name="oldValue">Property old value.</param>
        /// <param name="newValue">Property new value.</param>
        private static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The callback is static and shared by all four properties, so the cast recovers the
            // instance whose property changed.
            if (bindable is StatusLabel control)
            {
                control.SetText();
                control.SetAccessibility();
            }
        }

        #endregion Event Handlers

        #region Private Methods

        /// <summary>
        /// Set control text. Text depends on control properties and state.
        /// </summary>
        private void SetText()
        {
            // Each branch sets both Text and TextColor. Example: Connected with OperatingMode
            // Turbo gives the translated location in white. Connected in any other mode gives it
            // in dark blue. A Bluetooth unit that is Searching gives the Bluetooth searching
            // string in yellow.
            switch (ConnectionState)
            {
                case ConnectionState.Connected:
                    Text = Location.ToString(LocationTranslator.Instance);
                    TextColor = OperatingMode == OperatingMode.Turbo ? Color.White : AtmoColor.DarkBlue;
                    break;
                case ConnectionState.Connecting:
                case ConnectionState.Reconnecting:
                    // Connecting and Reconnecting share wording. The non-Bluetooth branch uses the
                    // same key as the Searching case below.
                    Text = ConnectionType == ConnectionType.Bluetooth ?
                                _contentService.GetString("Accessibility_Label_UnitCard_BluetoothConnecting") :
                                _contentService.GetString("Wifi_Connecting_to_unit_On_Unit_Card");
                    TextColor = AtmoColor.Yellow;
                    break;
                case ConnectionState.Searching:
                    Text = ConnectionType == ConnectionType.Bluetooth ?
                                _contentService.GetString("Accessibility_Label_UnitCard_BluetoothSearching") :
                                _contentService.GetString("Wifi_Connecting_to_unit_On_Unit_Card");
                    TextColor = AtmoColor.Yellow;
                    break;
                case ConnectionState.FirmwareUpdating:
                    Text = _contentService.GetString("Label_UpdatingFirmware");
                    TextColor = AtmoColor.Yellow;
                    break;
                // Every state not listed above lands here and shows the disconnected message in
                // red.
                default:
                    Text = _contentService.GetString("Disconnected_On_Unit_Card");
                    TextColor = AtmoColor.Red;
                    break;
            }

        }

        /// <summary>
        /// Set the control accessibility content.
        /// </summary>
        private void SetAccessibility()
        {
            // Joins three parts with ", ": the localized status prefix, the current Text and the
            // localized button trait. It must run after SetText, or the description would carry
            // the previous text.
            var descriptionBuilder = new StringBuilder();
            descriptionBuilder.Append(_contentService.GetString("Accessibility_Label_UnitCard_Status")).Append(", ");
            descriptionBuilder.Append(Text).Append(", ");
            descriptionBuilder.Append(_contentService.GetString("Accessibility_Trait_Button"));

            SetValue(ConEx.Services.Views.Accessibility.ContentDescriptionProperty, descriptionBuilder.ToString());
        }

        /// <summary>
        /// Both arguments are ignored. Text and description are rebuilt so that every string is
        /// fetched again from the content service after the culture change.
        /// </summary>
        private void OnCurrentCultureChanged(ICultureService arg1, CultureInfo arg2)
        {
            SetText();
            SetAccessibility();
        }

        #endregion Private Methods
    }
}
