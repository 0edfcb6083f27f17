/*
 * Renders the Checkbox view on Android as an AppCompat check box, keeping its checked state in
 * step with the element in both directions and tinting it from the element's colors. The native
 * control is built on the first element, with this renderer as its checked-change listener.
 * Changes to the element's IsChecked are pushed to the control, and user toggles flow back through
 * SetValueFromRenderer and then the CheckedCommand. Color changes rebuild the tint lists through
 * GetBackgroundColorStateList, and GetDesiredSize supplies a width when the platform measurement
 * gives none.
 */
using Elmedex.Atmo.Droid.Renderers;
using Elmedex.Atmo.Views;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.Widget;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using CheckBox = AndroidX.AppCompat.Widget.AppCompatCheckBox;

[assembly: ExportRenderer(typeof(Checkbox), typeof(CheckboxRenderer))]

namespace Elmedex.Atmo.Droid.Renderers
{
    public class CheckboxRenderer : ViewRenderer<Checkbox, CheckBox>, Android.Widget.CompoundButton.IOnCheckedChangeListener
    {
        /// <summary>
        /// Fallback width used when measurement returns zero width and there is no positive width
        /// constraint.
        /// </summary>
        private const int DEFAULT_SIZE = 28;

        /// <summary>
        /// Copy of the element's IsChecked, updated only in OnElementPropertyChanged.
        /// </summary>
        public bool isChecked { get; set; }

        public CheckboxRenderer(Context context) : base(context)
        {

        }

        public static void Init()
        {
            // this is intentionally empty
            // it's used to make sure the assembly gets loaded and that the CheckboxRenderer is registered correctly
        }

        public void OnCheckedChanged(Android.Widget.CompoundButton buttonView, bool isChecked)
        {
            // Returning early when the values already match ends the loop in which pushing
            // IsChecked to the control fires this handler again.
            if (Element.IsChecked == isChecked)
                return;
            ((IElementController)Element).SetValueFromRenderer(Checkbox.IsCheckedProperty, isChecked);
            // Runs only for changes the element does not already hold, so toggles made by setting
            // IsChecked do not fire the command.
            Element.CheckedCommand?.Execute(Element.CheckedCommandParameter);
        }

        public override SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            var result = base.GetDesiredSize(widthConstraint, heightConstraint);
            // A zero requested width is replaced by the width constraint, or by DEFAULT_SIZE when
            // the constraint is zero or negative; for example, a constraint of -1 gives a width of
            // 28 with the height kept.
            if (result.Request.Width == 0)
            {
                var size = widthConstraint;
                if (widthConstraint <= 0)
                {
                    size = DEFAULT_SIZE;
                }
                result = new SizeRequest(new Size(size, result.Request.Height), new Size(size, result.Minimum.Height));
            }
            return result;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Checkbox> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                // The native control is created only once; later elements reuse it and only have
                // their checked state applied.
                if (Control == null)
                {
                    var checkbox = new CheckBox(Context)
                    {
                        Text = Element.Text
                    };
                    // Tints are applied only when OutlineColor differs from the default Color
                    // value.
                    if (Element.OutlineColor != default(Xamarin.Forms.Color))
                    {
                        var colorStateList = GetBackgroundColorStateList(Element.OutlineColor);
                        checkbox.SupportButtonTintList = colorStateList;
                        // BackgroundTintList needs API 21 and ForegroundTintList needs API 23, so
                        // each is set only on versions that have it.
                        if ((int)Build.VERSION.SdkInt >= 21)
                        {
                            checkbox.BackgroundTintList = GetBackgroundColorStateList(Element.InnerColor);
                        }
                        if ((int)Build.VERSION.SdkInt >= 23)
                        {
                            checkbox.ForegroundTintList = GetBackgroundColorStateList(Element.OutlineColor);
                        }
                    }

                    checkbox.SetOnCheckedChangeListener(this);
                    SetNativeControl(checkbox);
                }
                // Set after the listener is attached; OnCheckedChanged then returns early whenever
                // the value already matches.
                Control.Checked = e.NewElement.IsChecked;
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == nameof(Element.IsChecked))
            {
                Control.Checked = Element.IsChecked;
                isChecked = Element.IsChecked;
            }
            else if (e.PropertyName == nameof(Element.CheckColor) || e.PropertyName == nameof(Element.InnerColor) || e.PropertyName == nameof(Element.OutlineColor))
            {
                // A change to any of the three color properties rebuilds all three tint lists,
                // with CheckColor driving the button tint here.
                var colorStateList = GetBackgroundColorStateList(Element.CheckColor);
                Control.SupportButtonTintList = colorStateList;
                if ((int)Build.VERSION.SdkInt >= 21)
                {
                    Control.BackgroundTintList = GetBackgroundColorStateList(Element.InnerColor);
                }
                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    Control.ForegroundTintList = GetBackgroundColorStateList(Element.OutlineColor);
                }
            }
        }

        private void CheckBoxCheckedChange(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            Element.IsChecked = e.IsChecked;
        }

        /// <summary>
        /// States are matched in order: a disabled box gets the color with saturation set to 0.1,
        /// and unchecked and checked boxes both get the color itself.
        /// </summary>
        private Android.Content.Res.ColorStateList GetBackgroundColorStateList(Color color)
        {
            return new Android.Content.Res.ColorStateList(
                new int[][]
                {
                            new int[]{ -Android.Resource.Attribute.StateEnabled },
                            new int[]{ -Android.Resource.Attribute.StateChecked },
                            new int[]{ Android.Resource.Attribute.StateChecked },
                },
                new int[]
                {
                            color.WithSaturation(0.1).ToAndroid(),
                            color.ToAndroid(),
                            color.ToAndroid()
                });
        }
    }
}
