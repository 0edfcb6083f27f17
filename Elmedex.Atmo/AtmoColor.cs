/*
 * Collects the app's named colors as static Color values, each parsed once from a hex string, for
 * code that sets colors in C# rather than XAML.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo
{
    /// <summary>
    /// Holds no instance state; only its static fields are read.
    /// </summary>
    public struct AtmoColor
    {
        // Standard
        public static readonly Color LightBlue = Color.FromHex("#88B1D0"); 
        public static readonly Color DarkBlue = Color.FromHex("#40738F");
        public static readonly Color DigitalBlue = Color.FromHex("#00A9E5");
        public static readonly Color Yellow = Color.FromHex("#FF9F43");
        public static readonly Color Green = Color.FromHex("#4EC878");
        public static readonly Color DarkGreen = Color.FromHex("#359C58");
        public static readonly Color Red = Color.FromHex("#FF6B56");
        public static readonly Color Black = Color.FromHex("#000000");
        /// <summary>
        /// Eight-digit values such as this one and AqiForecastChartShadow put the alpha channel
        /// first, so they draw as partly transparent black over other content.
        /// </summary>
        public static readonly Color BlackOverlay = Color.FromHex("#B3000000");
        public static readonly Color Gray1 = Color.FromHex("#818181");
        public static readonly Color Gray2 = Color.FromHex("#BCBCBC");
        public static readonly Color Gray3 = Color.FromHex("#D8D8D8");
        public static readonly Color LoadingGray1 = Color.FromHex("#F5F5F5");
        public static readonly Color LoadingGray2 = Color.FromHex("#E3E3E3");
        public static readonly Color OffWhite2 = Color.FromHex("#F2F2F2");
        public static readonly Color OffWhite1 = Color.FromHex("#F9F9F9");

        //mode string colors
        public static readonly Color Standby1 = Color.FromHex("#9EB8C6");
        public static readonly Color Standby2 = Color.FromHex("#799DB1");
        public static readonly Color On1 = Color.FromHex("#82ABC8");
        public static readonly Color On2 = Color.FromHex("#497A94");
        public static readonly Color Night1 = Color.FromHex("#405563");
        public static readonly Color Night2 = Color.FromHex("#243C4A");
        public static readonly Color White = Color.FromHex("#FFFFFF");


        /// <summary>
        /// Colors grouped for animations, sliders, night mode and charts; each field is
        /// independent, so changing one leaves the others as they are.
        /// </summary>
        public static readonly Color AnimatedOrange = Color.FromHex("#F0A557"); 
        public static readonly Color AnimatedOrangeTail = Color.FromHex("#FCEDDD"); 
        public static readonly Color AnimatedRed = Color.FromHex("#FF6955");

        public static readonly Color FanSliderBlue = Color.FromHex("#B2CBDE");

        public static readonly Color NightModeBlue = Color.FromHex("#1F3947");
        
        public static readonly Color BabyBlue = Color.FromHex("#C3D7E7");
        public static readonly Color PrefilterGray = Color.FromHex("#979797");
        public static readonly Color AqiForecastChartShadow = Color.FromHex("#80000000");

        /// <summary>
        /// DashboardStandbyCard repeats Standby1, and DashboardLightShadow repeats DarkBlue. They
        /// are separate fields, so changing one value does not update its twin.
        /// </summary>
        public static readonly Color DashboardStandbyCard = Color.FromHex("#9EB8C6");
        public static readonly Color DashboardOnCard = Color.FromHex("#7EA8C5");
        public static readonly Color DashboardNightCard = Color.FromHex("#425C6D");
        public static readonly Color DashboardLightShadow = Color.FromHex("#40738F");
        public static readonly Color DashboardDarkShadow = Color.FromHex("#273742");
        public static readonly Color BlueGray = Color.FromHex("#6D6D72");
        
        public static readonly Color CarouselStandbyIndicatorColor = Color.FromHex("#789BB3"); 
        public static readonly Color AppWalkthroughColor = Color.FromHex("#606875");
        public static readonly Color MonthlySummaryBoldColor = Color.FromHex("#4d4d4d");

        public static readonly Color MonthlySummaryGradient = Color.FromHex("#DFF7FF");
    }
}
