/*
 * Keeps a label's WidthRequest equal to the width its text needs. The effect stores the label in
 * _label and listens for Text changes. On each change it measures the native TextView at its
 * current height with no width limit and converts the measured pixels to Forms units. The width is
 * updated only on a text change, not on attach.
 */
using System;
using System.ComponentModel;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Elmedex.Atmo.Droid.Effects
{
    public class WidthToFitEffect : PlatformEffect
    {
        private Label _label;

        protected override void OnAttached()
        {
            // Removes the handler from any label seen earlier, so a repeated attach never
            // subscribes twice.
            if (_label != null)
            {
                _label.PropertyChanged -= Label_PropertyChanged;
            }

            _label = Element as Label;
            if (_label != null)
            {
                _label.PropertyChanged += Label_PropertyChanged;
            }
        }

        protected override void OnDetached()
        {
            if (_label != null)
            {
                _label.PropertyChanged -= Label_PropertyChanged;
            }
        }

        private void Label_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
            {
                SetTextWidth();
            }
        }

        private void SetTextWidth()
        {
            if (_label == null)
            {
                return;
            }

            var textView = Control as TextView;
            int widthSpec = MakeMeasureSpec((1 << 30) - 1, MeasureSpecMode.AtMost);
            int heightSpec = MakeMeasureSpec(textView.Height, MeasureSpecMode.Exactly);
            textView.Measure(widthSpec, heightSpec);
            int measuredWidth = textView.MeasuredWidth;
            DisplayMetrics dm = Android.App.Application.Context.Resources.DisplayMetrics;
            // Dividing by density turns pixels into device-independent units: 300 pixels at
            // density 2.0 give a request of 150.
            _label.WidthRequest = measuredWidth / dm.Density;
        }

        private int GetSize(int measureSpec)
        {
            // The top two bits of a measure spec hold its mode, so clearing them leaves the size.
            return measureSpec & ~(3 << 30);
        }

        private int MakeMeasureSpec(int size, MeasureSpecMode mode)
        {
            return size + (int)mode;
        }
    }
}
