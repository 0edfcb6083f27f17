/*
 * Shows a bar whose width follows Value as a fraction of the control's width, by setting the
 * AbsoluteLayout flags and bounds of _progressView, and forwards Color to that same element. The
 * layout is recomputed when Value changes and on every size change, because the computation needs
 * a positive Width.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views
{
    public partial class ProgressBar : ContentView
    {
        /// <summary>
        /// Bars narrower than twice this radius are held at that minimum width.
        /// </summary>
        public const double CORNER_RADIUS = 5;

        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(
                                    nameof(Color), 
                                    typeof(Color), 
                                    typeof(ProgressBar), 
                                    default(Color), 
                                    BindingMode.OneWay, 
                                    propertyChanged: HandleColorChanged);

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(
                                    nameof(Value), 
                                    typeof(double), 
                                    typeof(ProgressBar), 
                                    0.0, 
                                    BindingMode.OneWay, 
                                    propertyChanged: HandleValueChanged);

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public ProgressBar()
        {
            InitializeComponent();
            // Called here as well, though it returns at once while no width is known yet.
            SetValue();
            SizeChanged += ProgressBar_SizeChanged;
        }

        private void ProgressBar_SizeChanged(object sender, EventArgs e)
        {
            SetValue();
        }

        private static void HandleColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ProgressBar)bindable).SetColor();
        }

        private static void HandleValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ProgressBar)bindable).SetValue();
        }

        private void SetColor()
        {
            _progressView.Color = Color;
        }

        private void SetValue()
        {
            // Before the first layout Width is not positive, so nothing is set; the SizeChanged
            // handler repeats this once a size is known.
            if (Width <= 0)
            {
                return;
            }

            var widthValue = Value * Width;
            // With Width 200, Value 0.03 gives 6, below 10, so the bar gets a fixed 10-unit width
            // with proportional position and height; Value 0.5 gives 100, so the width is set
            // proportionally to 0.5.
            if (widthValue < CORNER_RADIUS * 2)
            {
                var flag = AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.HeightProportional;
                AbsoluteLayout.SetLayoutFlags(_progressView, flag);
                AbsoluteLayout.SetLayoutBounds(_progressView, new Rectangle(0, 0, CORNER_RADIUS * 2, 1));
            }
            else
            {
                AbsoluteLayout.SetLayoutFlags(_progressView, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(_progressView, new Rectangle(0, 0, Value, 1));
            }
        }
    }
}
