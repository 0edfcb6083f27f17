/*
 * Holds bindable gradient settings for a content view: corner radius, colors, start and end
 * points, stop locations and an animation flag. No drawing or animation happens in this class; it
 * only stores these values and their defaults.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public class GradientContentView : ContentView
    {
        /// <summary>
        /// Corner radius as a float, defaulting to 0.
        /// </summary>
        public static Xamarin.Forms.BindableProperty CornerRadiusProperty = BindableProperty.Create(
            propertyName: "CornerRadius",
            returnType: typeof(float),
            declaringType: typeof(GradientContentView),
            defaultValue: 0f,
            defaultBindingMode: BindingMode.TwoWay);
        public float CornerRadius
        {
            get { return (float)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// The default array is created once, when the static field initializes, and is shared by
        /// every instance that keeps the default. Assign a new array instead of changing its
        /// elements. It holds two Color.Default entries.
        /// </summary>
        public static Xamarin.Forms.BindableProperty ColorsProperty = BindableProperty.Create(
            propertyName: "Colors",
            returnType: typeof(Color[]),
            declaringType: typeof(GradientContentView),
            defaultValue: new Color[] { Xamarin.Forms.Color.Default, Xamarin.Forms.Color.Default },
            defaultBindingMode: BindingMode.TwoWay);
        public Color[] Colors
        {
            get { return (Color[])GetValue(ColorsProperty); }
            set { SetValue(ColorsProperty, value); }
        }

        /// <summary>
        /// Defaults to (0.5, 0), and EndPoint to (0.5, 1); both share the X value 0.5, so the
        /// default line runs straight from start to end along Y.
        /// </summary>
        public static Xamarin.Forms.BindableProperty StartPointProperty = BindableProperty.Create(
            propertyName: "StartPoint",
            returnType: typeof(Point),
            declaringType: typeof(GradientContentView),
            defaultValue: new Point(0.5, 0),
            defaultBindingMode: BindingMode.TwoWay);
        public Point StartPoint
        {
            get { return (Point)GetValue(StartPointProperty); }
            set { SetValue(StartPointProperty, value); }
        }

        public static Xamarin.Forms.BindableProperty EndPointProperty = BindableProperty.Create(
            propertyName: "EndPoint",
            returnType: typeof(Point),
            declaringType: typeof(GradientContentView),
            defaultValue: new Point(0.5, 1),
            defaultBindingMode: BindingMode.TwoWay);
        public Point EndPoint
        {
            get { return (Point)GetValue(EndPointProperty); }
            set { SetValue(EndPointProperty, value); }
        }

        /// <summary>
        /// Defaults to two stops, 0 and 1, one for each default color; the default array is shared
        /// across instances, just as the Colors default is.
        /// </summary>
        public static Xamarin.Forms.BindableProperty StartLocationsProperty = BindableProperty.Create(
            propertyName: "StartLocations",
            returnType: typeof(float[]),
            declaringType: typeof(GradientContentView),
            defaultValue: new float[] { 0f, 1f },
            defaultBindingMode: BindingMode.TwoWay);
        public float[] StartLocations
        {
            get { return (float[])GetValue(StartLocationsProperty); }
            set { SetValue(StartLocationsProperty, value); }
        }

        /// <summary>
        /// Same two-stop default, 0 and 1, and the same rule for the shared default array.
        /// </summary>
        public static Xamarin.Forms.BindableProperty EndLocationsProperty = BindableProperty.Create(
            propertyName: "EndLocations",
            returnType: typeof(float[]),
            declaringType: typeof(GradientContentView),
            defaultValue: new float[] { 0f, 1f },
            defaultBindingMode: BindingMode.TwoWay);
        public float[] EndLocations
        {
            get { return (float[])GetValue(EndLocationsProperty); }
            set { SetValue(EndLocationsProperty, value); }
        }

        /// <summary>
        /// Defaults to false; nothing in this class reads it.
        /// </summary>
        public static Xamarin.Forms.BindableProperty IsAnimatingProperty = BindableProperty.Create(
            propertyName: "IsAnimating",
            returnType: typeof(bool),
            declaringType: typeof(GradientContentView),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay);
        public bool IsAnimating
        {
            get { return (bool)GetValue(IsAnimatingProperty); }
            set { SetValue(IsAnimatingProperty, value); }
        }

    }
}
