using Elmedex.ConEx.Services.Helpers;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class SafeInsetAdjustedThickness
    {
        // The standard thickness to use
        public Thickness Default { get; set; }

        // the edge you want to adust for the safe area
        public string Edge { get; set; }

        // extra spacing to add to the safe area
        public double InsetAdjustment { get; set; }

        public static implicit operator Thickness(SafeInsetAdjustedThickness x)
        {
            // Get device safearea metrics
            Thickness safeAreaInsets = DependencyService.Get<IDeviceHelper>().GetSafeAreaInsets();

            // change the Left spacing if the device has a left safe area
            if (x.Edge == "Left" && safeAreaInsets.Left > 0)
            {
                return new Thickness(safeAreaInsets.Left + x.InsetAdjustment, x.Default.Top, x.Default.Right, x.Default.Bottom);
            }

            // change the Top spacing if the device has a top safe area
            if (x.Edge == "Top" && safeAreaInsets.Top > 0)
            {
                return new Thickness(x.Default.Left, safeAreaInsets.Top + x.InsetAdjustment, x.Default.Right, x.Default.Bottom);
            }

            // change the Right spacing if the device has a Right safe area
            if (x.Edge == "Right" && safeAreaInsets.Right > 0)
            {
                return new Thickness(x.Default.Left, x.Default.Top, safeAreaInsets.Right + x.InsetAdjustment, x.Default.Bottom);
            }

            // change the Bottom spacing if the device has a bottom safe area
            if (x.Edge == "Bottom" && safeAreaInsets.Bottom > 0)
            {
                return new Thickness(x.Default.Left, x.Default.Top, x.Default.Right, safeAreaInsets.Bottom + x.InsetAdjustment);
            }

            // default
            return x.Default;
        }
    }
}
