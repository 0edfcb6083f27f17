/*
 * Draws a Xamarin.Forms SegmentedGauge on Android as a row of rounded bar segments, a circular
 * marker at the current value and, when units are set, the value and unit text above the bar. The
 * renderer creates one native view per element, passing it the screen density and the element
 * itself. The view reads the element's properties directly on every draw, so the renderer only has
 * to invalidate it when a property changes. Every length from the element is treated as
 * density-independent and scaled to pixels by Resize before drawing.
 */
using System;
using System.ComponentModel;
using System.Linq;

using Android.Content;
using Android.Graphics;
using Android.Views;
using Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Math = System.Math;
using Color = Xamarin.Forms.Color;
using Rect = Android.Graphics.Rect;

[assembly: ExportRenderer (typeof (SegmentedGauge), typeof (SegmentedGaugeRenderer))]
namespace Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality
{
    public class SegmentedGaugeRenderer: ViewRenderer<SegmentedGauge, SegmentedGaugeRenderer._View>
    {
        public SegmentedGaugeRenderer()
        {
        }

        /// <summary>
        /// Builds the native view only when a new element is attached; on detach the method returns
        /// after the base call without creating anything.
        /// </summary>
        protected override void OnElementChanged (ElementChangedEventArgs<SegmentedGauge> e)
        {
            base.OnElementChanged (e);

            if (e.NewElement == null)
            {
                return;
            }

            SetNativeControl (new _View (Context, Resources.DisplayMetrics.Density, Element));
        }

        /// <summary>
        /// Any property change on the element, whatever its name, triggers a full redraw, because
        /// OnDraw pulls all values from the element rather than caching them.
        /// </summary>
        protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged (sender, e);

            Control.Invalidate ();
        }
        
        /// <summary>
        /// Native view holding a reference to the forms element and the density factor; it never
        /// copies gauge values, so each draw reflects the element's current state.
        /// </summary>
        public class _View: global::Android.Views.View
        {
            readonly SegmentedGauge _gauge;
            readonly float _density;

            /// <summary>
            /// Hides the base Width and Height with the drawable area inside the element's padding,
            /// in pixels; OnDraw uses these hidden versions for its layout.
            /// </summary>
            new public int Width => base.Width - (int) Resize (_gauge.Padding.HorizontalThickness);
            new public int Height => base.Height - (int) Resize (_gauge.Padding.VerticalThickness);

            public _View (Context context, float density, SegmentedGauge gauge): base (context)
            {
                _density = density;
                _gauge = gauge;
            }

            protected override void OnDraw (Canvas canvas)
            {
                base.OnDraw (canvas);

                // Equal bounds would make the progress calculation below divide by zero, so
                // nothing is drawn at all in that case.
                if (_gauge.Maximum == _gauge.Minimum)
                {
                    return;
                }
                
                var x = GetX () + Resize (_gauge.Padding.Left);
                var y = GetY () + Resize (_gauge.Padding.Top);

                var segmentHeight = Resize (_gauge.SegmentHeight);
                var width = Width;
                var top = (float) (y + Height - segmentHeight / 2);

                // Round caps stick out half the stroke width past each end of a line, so adding
                // the full segment height to the spacing keeps the visible gap equal to
                // SegmentSpacing.
                var space = (float) (_gauge.SegmentSpacing + segmentHeight);
                var count = _gauge.Colors.Count;
                var segments = count - 1;
                // Example: 4 colours, width 400, segment height 10, spacing 10 give space 20 and
                // segmentWidth (400 - 3*20) / 4 = 85.
                var segmentWidth = (width - segments * space) / count;                

                var progress = (_gauge.Value - _gauge.Minimum) / (_gauge.Maximum - _gauge.Minimum);
                // Progress is clamped to 0..1, so values outside the range pin the marker to an
                // end of the bar.
                progress = Math.Max (0, Math.Min (1, progress));

                // The Min keeps progress 1 in the last segment: with 4 colours, floor(1*4) = 4
                // becomes 3. Adjusted is the position within that segment, e.g. progress 0.6 gives
                // segment 2, bounds 0.5..0.75 and adjusted 0.4.
                var activeSegment = (int) Math.Min (_gauge.Colors.Count - 1, Math.Floor (progress * _gauge.Colors.Count));
                var lowerBound = (float) activeSegment / _gauge.Colors.Count;
                var upperBound = (float) (activeSegment + 1) / _gauge.Colors.Count;
                var adjusted = (progress - lowerBound) / (upperBound - lowerBound);

                float CalcCX ()
                {
                    // Continuing the example, the marker sits at x + 2*(85+20) + 0.4*85 = x + 244.
                    return (float) (x + activeSegment * (segmentWidth + space) + adjusted * segmentWidth);
                }
                
                // Background
                using (var paint = new Paint (PaintFlags.AntiAlias))
                {
                    paint.SetStyle (Paint.Style.Stroke);
                    paint.StrokeCap = Paint.Cap.Round;
                    paint.StrokeWidth = segmentHeight;

                    float xx = x; 
                    
                    for (var i = 0; i < _gauge.Colors.Count; i++)
                    {
                        // Only the segment holding the value shows its own colour; all others use
                        // the inactive colour.
                        var color = i != activeSegment ? _gauge.InactiveSegmentColor : _gauge.Colors [i];
                        paint.Color = color.ToAndroid ();
                        
                        canvas.DrawLine (xx, top, xx + segmentWidth, top, paint);

                        xx += segmentWidth + space;
                    }
                }

                // Marker
                var cx = CalcCX ();
                using (var paint = new Paint (PaintFlags.AntiAlias))
                {
                    paint.Color = _gauge.MarkerColor.ToAndroid ();
                    
                    // The marker is filled first and then outlined with a 1 dp stroke at the same
                    // radius, so the outline draws over the fill's edge.
                    canvas.DrawCircle (cx, top, Resize ((float) _gauge.MarkerRadius), paint);
               
                    paint.Color = global::Android.Graphics.Color.White;
                    paint.SetStyle (Paint.Style.Stroke);
                    paint.StrokeWidth = Resize (1);
                    
                    canvas.DrawCircle (cx, top, Resize ((float) _gauge.MarkerRadius), paint);
                }

                if (string.IsNullOrEmpty (_gauge.Units))
                {
                    return;
                }
                
                var minX = x;
                // The labels are laid out from the top of the padded area, while the bar sits at
                // its bottom.
                var top2 = (float) (GetY () + Resize (_gauge.Padding.Top));
                var maxX = minX + Width;
                
                using (var paint = new Paint (PaintFlags.AntiAlias))
                {
                    var val = _gauge.Value.ToString ("0.###");
                    
                    paint.Color = Color.FromHex ("#40738F").ToAndroid ();
                    paint.SetStyle (Paint.Style.Fill);                    
                    paint.TextSize = Resize (17);
                    
                    var rect = new Rect ();
                    paint.GetTextBounds (val, 0, val.Length, rect);

                    var textX = cx - rect.Width () / 2f;
                    // The label is centred on the marker, then clamped so it stays inside the
                    // padded width near either end.
                    textX = Math.Max (minX, Math.Min (maxX - rect.Width (), textX));
                    
                    // DrawText takes a baseline, so adding the text bounds height places the text
                    // roughly below top2.
                    canvas.DrawText (val, textX, top2 + rect.Height (), paint);
                }
                
                using (var paint = new Paint (PaintFlags.AntiAlias))
                {
                    var val = _gauge.Units;
                    
                    paint.Color = Color.FromHex ("#BCBCBC").ToAndroid ();
                    paint.SetStyle (Paint.Style.Fill);                    
                    paint.TextSize = Resize (13);
                    
                    var rect = new Rect ();
                    paint.GetTextBounds (val, 0, val.Length, rect);

                    var textX = cx - rect.Width () / 2f;
                    textX = Math.Max (minX, Math.Min (maxX - rect.Width (), textX));
                    
                    // The unit text is centred and clamped the same way, 20 dp below the value
                    // text.
                    canvas.DrawText (val, textX, top2 + rect.Height () + Resize (20), paint);
                }
            }

            /// <summary>
            /// Converts a density-independent length to pixels.
            /// </summary>
            float Resize (float input)
            {
                return input * _density;
            }
            
            float Resize (double input)
            {
                return Resize ((float) input);
            }
        }
    }
}
