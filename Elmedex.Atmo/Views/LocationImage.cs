/*
 * Shows the icon for a room. A change to either bindable property rebuilds the file name from the
 * room and a colour name and requests a fixed size for that room. The constructor builds the image
 * once because defaults raise no change callback; without it, a fresh control would have no
 * source.
 */
using Elmedex.Atmo.Domain.Enums;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class LocationImage : Image
    {
        public static readonly BindableProperty LocationProperty =
            BindableProperty.Create(
                propertyName: "Location",
                returnType: typeof(Location),
                declaringType: typeof(LocationImage),
                defaultValue: Location.Other,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnPropertyChanged);

        /// <summary>
        /// The colour is a plain string inserted verbatim into the file name, so its spelling must
        /// match the image assets; the default gives names such as Bedroom_Blue.png.
        /// </summary>
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(
                propertyName: "Color",
                returnType: typeof(string),
                declaringType: typeof(LocationImage),
                defaultValue: "Blue",
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnPropertyChanged);

        public LocationImage()
        {
            SetSource();
        }

        public Location Location
        {
            get { return (Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public string Color
        {
            get { return (string)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        private static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = bindable as LocationImage;
            if (ctrl == null)
            {
                return;
            }
            ctrl.SetSource();
        }

        private void SetSource()
        {
            string source;
            double width, height;

            // Example: Kitchen with Color "Red" gives Kitchen_Red.png at 51×41. Other and any
            // unlisted enum value fall to the last case, which gives Other_{Color}.png at 31×8.
            switch (Location)
            {
                case Location.Bedroom:
                    source = $"Bedroom_{Color}.png";
                    width = 66;
                    height = 30;
                    break;

                case Location.DiningRoom:
                    source = $"Diningroom_{Color}.png";
                    width = 69;
                    height = 27;
                    break;

                case Location.Kitchen:
                    source = $"Kitchen_{Color}.png";
                    width = 51;
                    height = 41;
                    break;

                case Location.LivingRoom:
                    source = $"Livingroom_{Color}.png";
                    width = 65;
                    height = 29;
                    break;

                case Location.Office:
                    source = $"Office_{Color}.png";
                    width = 57;
                    height = 39;
                    break;

                case Location.Other:
                default:
                    source = $"Other_{Color}.png";
                    width = 31;
                    height = 8;
                    break;
            }

            // Every case assigns all three values, so no branch leaves a previous room's
            // dimensions or file behind.
            WidthRequest = width;
            HeightRequest = height;
            Source = source;
        }
    }
}
