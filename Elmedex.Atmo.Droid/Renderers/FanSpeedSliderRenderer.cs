/*
 * Renders a FanSpeedSlider as an Android SeekBar that moves in whole steps. Its track draws one
 * dot per fan speed, and the thumb image depends on the operating mode. Integer progress is mapped
 * to the Forms Minimum..Maximum range through _min, _max and the Value property. Dragging past the
 * slider's MaxFanSpeed snaps back, and the committed DesiredValue is written only when the touch
 * ends. Value, Minimum and Maximum changes bypass the base renderer and are handled by this
 * mapping instead.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Widget;
using AndroidX.Core.Content;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Views;
using Java.Lang;
using Math = System.Math;
using Object = Java.Lang.Object;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SeekBar = Android.Widget.SeekBar;
using Color = Xamarin.Forms.Color;
using System.ComponentModel;

[assembly: ExportRenderer(typeof(FanSpeedSlider), typeof(Elmedex.Atmo.Droid.Renderers.FanSpeedSliderRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class FanSpeedSliderRenderer : SliderRenderer, SeekBar.IOnSeekBarChangeListener
    {
        #region Inner Classes

        /// <summary>
        /// Sits in the SeekBar's progress layer, wrapped in a ClipDrawable. Its Draw returns
        /// without painting.
        /// </summary>
        private class ProgressDrawable : Drawable
        {
            #region Fields

            private readonly FanSpeedSlider _slider;

            #endregion

            #region Constructors

            /// <summary>
            /// Used by the constant state's NewDrawable, which can only call a parameterless
            /// constructor. Copies made this way have no slider attached.
            /// </summary>
            public ProgressDrawable() : base()
            {
                //Required for the constant state
            }

            public ProgressDrawable(FanSpeedSlider slider)
            {
                _slider = slider;
            }

            #endregion

            #region Properties

            public override int Opacity
            {
                get
                {
                    return (int)Format.Transparent;
                }
            }

            #endregion

            #region Methods

            public override void Draw(Canvas canvas)
            {
                if (_slider == null) return;
            }

            public override void SetAlpha(int alpha)
            {
            }

            public override void SetColorFilter(ColorFilter colorFilter)
            {
            }

            public override ConstantState GetConstantState()
            {
                return new FanSpeedSliderDrawableConstantState<ProgressDrawable>();
            }

            #endregion
        }

        private class BackgroundDrawable : Drawable
        {
            #region Fields

            private readonly FanSpeedSlider _slider;

            #endregion

            #region Constructors

            public BackgroundDrawable() : base()
            {
            }

            public BackgroundDrawable(FanSpeedSlider slider)
            {
                _slider = slider;
            }

            #endregion

            #region Properties

            public override int Opacity
            {
                get
                {
                    return (int)Format.Transparent;
                }
            }

            #endregion

            /// <summary>
            /// Draws the track: a transparent 20-pixel-high rounded bar centred vertically, then
            /// one dot of radius 5 per fan speed. Dots are gray, or light blue in Standby.
            /// Drawables recreated from the constant state have no slider and draw nothing.
            /// </summary>
            public override void Draw(Canvas canvas)
            {
                if (_slider == null)
                    return;

                var fanSpeeds = _slider.GetNumFanSpeeds();
                var invisibleCirclePaint = new Paint(PaintFlags.AntiAlias);
                invisibleCirclePaint.SetStyle(Paint.Style.Fill);
                invisibleCirclePaint.Color = Color.Transparent.ToAndroid();
                var visibleCirclePaint = new Paint(PaintFlags.AntiAlias);
                visibleCirclePaint.SetStyle(Paint.Style.Fill);
                visibleCirclePaint.Color = AtmoColor.Gray3.ToAndroid();
                if(_slider.OperatingMode == OperatingMode.Standby)
                    visibleCirclePaint.Color = AtmoColor.LightBlue.ToAndroid();

                float centerY = Bounds.Top + ((Bounds.Bottom - Bounds.Top) / 2f);
                RectF rect = new RectF(Bounds.Left, centerY - 10, Bounds.Right, centerY + 10);

                canvas.DrawRoundRect(rect, 10, 10, invisibleCirclePaint);

                // The first dot is 10 px from the left edge, and the spacing spreads the remaining
                // dots over the width minus 22. Example: width 222 and 5 speeds give a spacing of
                // 50, with dots at 10, 60, 110, 160 and 210 from the left edge.
                var circleSeparation = (float)(Bounds.Right - Bounds.Left - 22) / ((float)fanSpeeds - 1);
                var circleX = Bounds.Left + 10f;
                for (int i = 0; i <= fanSpeeds - 1; i++)
                {
                    canvas.DrawCircle(circleX, centerY, 5, visibleCirclePaint);

                    circleX += circleSeparation;
                }
            }

            public override void SetAlpha(int alpha)
            {
            }

            public override void SetColorFilter(ColorFilter colorFilter)
            {
            }

            public override ConstantState GetConstantState()
            {
                return new FanSpeedSliderDrawableConstantState<BackgroundDrawable>();
            }
        }

        /// <summary>
        /// Lets Android re-create either drawable type through its parameterless constructor. The
        /// copies are not bound to a slider.
        /// </summary>
        private class FanSpeedSliderDrawableConstantState<T> : Drawable.ConstantState where T : Drawable, new()
        {
            #region Properties

            public override ConfigChanges ChangingConfigurations
            {
                get
                {
                    return ConfigChanges.ScreenLayout;
                }
            }

            #endregion

            #region Methods

            public override Drawable NewDrawable()
            {
                return new T();
            }

            #endregion
        }

        #endregion

        #region Fields

        private int _min;
        private int _max;

        #endregion

        public FanSpeedSliderRenderer(Context context) : base(context)
        {
        }

        #region Properties

        /// <summary>
        /// Converts between the SeekBar's zero-based Progress and the slider's integer range.
        /// Example: Minimum 1 and Maximum 5 give Control.Max 4, and Value 3 is stored as Progress
        /// 2.
        /// </summary>
        private int Value
        {
            get { return _min + Control.Progress; }
            set { Control.Progress = value - _min; }
        }

        #endregion

        #region Methods

        void SeekBar.IOnSeekBarChangeListener.OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
            if (!(Element is FanSpeedSlider slider))
            {
                return;
            }

            // Above MaxFanSpeed, Progress is pulled back. Setting Progress raises this callback
            // again with the clamped value, and that second call pushes it to the element.
            if (Value > slider.MaxFanSpeed)
            {
                Value = slider.MaxFanSpeed;
                return;
            }

            ((IElementController)Element).SetValueFromRenderer(Slider.ValueProperty, Value);
        }

        void SeekBar.IOnSeekBarChangeListener.OnStartTrackingTouch(SeekBar seekBar)
        {
        }

        void SeekBar.IOnSeekBarChangeListener.OnStopTrackingTouch(SeekBar seekBar)
        {
            if (!(Element is FanSpeedSlider slider))
            {
                return;
            }

            if (Value > slider.MaxFanSpeed)
            {
                return;
            }

            // Only the position where the drag ends becomes the DesiredValue. Intermediate
            // positions update Value alone.
            slider.DesiredValue = Value;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Slider> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // The drawables are installed before the range is read. The listener is attached
                // last, so setting the initial Value does not push anything back to the element.
                DrawCustomProgressBar();
                SetOperatingModeDependentDrawables();

                _min = (int)e.NewElement.Minimum;
                _max = (int)e.NewElement.Maximum;

                Value = (int)e.NewElement.Value;
                Control.Max = _max - _min;

                Control.SetOnSeekBarChangeListener(this);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base renderer never sees Value, Maximum or Minimum changes, so its own value
            // mapping cannot override the integer mapping below.
            if (e.PropertyName != Slider.ValueProperty.PropertyName
                && e.PropertyName != Slider.MaximumProperty.PropertyName
                && e.PropertyName != Slider.MinimumProperty.PropertyName)
            {
                base.OnElementPropertyChanged(sender, e);
            }

            if (e.PropertyName == FanSpeedSlider.OperatingModeProperty.PropertyName)
            {
                SetOperatingModeDependentDrawables();
                // Both layers are invalidated because the track dot colour also depends on the
                // operating mode.
                Control.ProgressDrawable.InvalidateSelf();
                if (Control.Background != null)
                {
                    Control.Background.InvalidateSelf();
                }
            }
            else if (e.PropertyName == Slider.MaximumProperty.PropertyName)
            {
                // After either bound changes, the SeekBar span is recalculated and the element's
                // Value is re-applied against the new offset.
                _max = (int)Element.Maximum;
                Control.Max = _max - _min;
                Value = (int)Element.Value;
            }
            else if (e.PropertyName == Slider.MinimumProperty.PropertyName)
            {
                _min = (int)Element.Minimum;
                Control.Max = _max - _min;
                Value = (int)Element.Value;
            }
            else if (e.PropertyName == Slider.ValueProperty.PropertyName
                && Math.Abs(Value - Element.Value) > 0.5)
            {
                Value = (int)Element.Value;
            }
        }

        private void DrawCustomProgressBar()
        {
            // The progress layer is clipped from the left in proportion to the SeekBar level. The
            // dotted track goes in the background layer.
            var progressClip = new ClipDrawable(new ProgressDrawable(Element as FanSpeedSlider), Android.Views.GravityFlags.Left, ClipDrawableOrientation.Horizontal);
            var seekerLine = new BackgroundDrawable(Element as FanSpeedSlider);

            // When the existing progress drawable is a LayerDrawable, its background and progress
            // layers are swapped in place. Otherwise a new two-layer drawable is created.
            if (Control.ProgressDrawable is LayerDrawable progress)
            {
                progress.SetDrawableByLayerId(Android.Resource.Id.Background, seekerLine);
                progress.SetDrawableByLayerId(Android.Resource.Id.Progress, progressClip);
            }
            else
            {
                Control.ProgressDrawable = new LayerDrawable(new Drawable[] { seekerLine, progressClip });
            }
        }

        private void SetOperatingModeDependentDrawables()
        {
            var slider = Element as FanSpeedSlider;
            // Auto and Turbo use the "off" thumb and return early. All other modes use the normal
            // thumb and turn off the split track, so the track stays continuous under the thumb.
            if(slider.OperatingMode == OperatingMode.Auto ||
               slider.OperatingMode == OperatingMode.Turbo)
            {
                Control.SetThumb(ContextCompat.GetDrawable(Context, Resource.Drawable.thumb_fluid_filtration_off));

                return;
            }

            Control.SetThumb(ContextCompat.GetDrawable(Context, Resource.Drawable.thumb_fluid_filtration));
            if (Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                Control.SplitTrack = false;
            }
        }
        #endregion
    }
}
