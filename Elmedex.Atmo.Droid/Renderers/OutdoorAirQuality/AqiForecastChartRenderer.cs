using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Elmedex.Atmo.Views.OutdoorAirQuality;
using Elmedex.ConEx.Domain.Extensions;
using System;
using System.Linq;
using System.ComponentModel;
using Xamarin.Forms.Platform.Android;
using Android.App;
using Xamarin.Forms;
using Android.Views;
using System.Globalization;
using Application = Android.App.Application;
using Color = Android.Graphics.Color;
using Rect = Android.Graphics.Rect;

[assembly: ExportRenderer(typeof(AqiForecastChart), typeof(Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality.AqiForecastChartRenderer))]

namespace Elmedex.Atmo.Droid.Renderers.OutdoorAirQuality
{
    /// <summary>
    /// The Android Xamarin Forms layout renderer for <see cref="AqiForecastChart"/>.
    /// </summary>
    public class AqiForecastChartRenderer : ViewRenderer<AqiForecastChart, AqiForecastChartRenderer._AqiForecastChart>
    {
        /// <summary>
        /// Returns a dimensions as if it existed in the pixel (<see cref="DisplayMetrics.Density"/>) view.
        /// </summary>
        /// <param name="dimension">The dimension to scale.</param>
        /// <returns>Returns a dimension as if it existed in the pixel (<see cref="DisplayMetrics.Density"/>) view.</returns>
        private static float GetScaledDimension(float dimension)
        {
            var displayMetrics = Application.Context.Resources.DisplayMetrics;

            return dimension * displayMetrics.Density;
        }

        /// <summary>
        /// Returns a dimensions as if it existed in the pixel (<see cref="DisplayMetrics.Density"/>) view.
        /// </summary>
        /// <param name="dimension">The dimension to scale.</param>
        /// <returns>Returns a dimension as if it existed in the pixel (<see cref="DisplayMetrics.Density"/>) view.</returns>
        private static float GetScaledDimension(double dimension)
        {
            return GetScaledDimension((float)dimension);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AqiForecastChartRenderer"/> class.
        /// </summary>
        public AqiForecastChartRenderer()
        {
            SetClipChildren(false);
        }

        /// <summary>
        /// Called when the <see cref="Xamarin.Forms.Element"/> changes.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnElementChanged(ElementChangedEventArgs<AqiForecastChart> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                SetNativeControl(CreateNativeControl());
            }
        }

        /// <summary>
        /// Notifies the renderer that an <see cref="Xamarin.Forms.Element"/> property has changed.
        /// </summary>
        /// <param name="sender">The changed <see cref="Xamarin.Forms.Element"/>.</param>
        /// <param name="e">The event data.</param>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == nameof(AqiForecastChart.HourlyForecast))
            {
                Control.Invalidate();
                Control.SetSelectedHour();
            }

            if (e.PropertyName == nameof(AqiForecastChart.SelectedHour))
            {
                Control.ScrubberView.Invalidate();
                Control.SetSelectedHour();
            }

            if (e.PropertyName == nameof(AqiForecastChart.SelectedDate))
            {
                Control.SetSelectedDate();
                Control.SetSelectedHour();
            }
        }

        /// <summary>
        /// Generates native control object based on <see cref="ViewRenderer{TView, TNativeControl}.TNativeControl">TNativeControl</see> type.
        /// </summary>
        /// <returns>Returns generated control object.</returns>
        protected override _AqiForecastChart CreateNativeControl()
        {
            return new _AqiForecastChart(Context, Element);
        }

        /// <summary>
        /// The native control containing all the child views and layout logic.
        /// </summary>
        public class _AqiForecastChart : ViewGroup
        {
            /// <summary>
            /// The top padding of the chart area.
            /// </summary>
            private const float TopPadding = 16;
            
            /// <summary>
            /// The horizontal padding of the chart area.
            /// </summary>
            private const float HorizontalDataPadding = 64;
            
            /// <summary>
            /// The space between X-axis grid lines.
            /// </summary>
            private const float XAxisSpacing = 60;
            
            /// <summary>
            /// The height scale between Y-axis grid lines.
            /// </summary>
            private const float YAxisScale = 2.5f;
            
            /// <summary>
            /// The width of the gradient overlay.
            /// </summary>
            private const float GradientOverlayWidth = 33;
            
            /// <summary>
            /// The height of the area dedicated to displaying chart data.
            /// </summary>
            private const float DataHeight = 250;
            
            /// <summary>
            /// The corresponding Xamarin Forms <see cref="AqiForecastChart"/> element creating this control.
            /// </summary>
            private readonly AqiForecastChart _element;
            
            /// <summary>
            /// The scroll view that manages horizontal scrolling through the full chart.
            /// </summary>
            private readonly HorizontalScrollView _scrollView;
            
            /// <summary>
            /// The group used to lay out chart data within the <see cref="_scrollView"/>.
            /// </summary>
            private readonly _ScrollableViewGroup _scrollableViewGroup;
            
            /// <summary>
            /// The X-axis view responsible for displaying grid lines and X-axis values.
            /// </summary>
            private readonly _XAxisView _xAxisView;
            
            /// <summary>
            /// The trend line view responsible for displaying the trend line and trend markers.
            /// </summary>
            private readonly _TrendLineView _trendLineView;
            
            /// <summary>
            /// The scrubber view responsible for displaying the currently selected hour's data.
            /// </summary>
            private readonly _ScrubberView _scrubberView;
            
            /// <summary>
            /// The Y-axis view responsible for displaying grid lines and Y-axis values.
            /// </summary>
            private readonly _YAxisView _yAxisView;
            
            /// <summary>
            /// The gradient overlay positioned on the left side of the chart.
            /// </summary>
            private readonly _GradientOverlayView _leftGradientOverlay;
            
            /// <summary>
            /// The gradient overlay positioned on the right side of the chart.
            /// </summary>
            private readonly _GradientOverlayView _rightGradientOverlay;

            /// <summary>
            /// The paint used to draw all chart grid lines.
            /// </summary>
            private readonly Paint _gridLinePaint;

            /// <summary>
            /// The scroll listener used below API 23, added while the chart is attached to a window.
            /// </summary>
            private CompatOnScrollChangedListener _compatScrollListener;

            /// <summary>
            /// Gets the scrubber view responsible for displaying the currently selected hour's data.
            /// </summary>
            internal _ScrubberView ScrubberView => _scrubberView;

            /// <summary>
            /// Initializes a new instance of the <see cref="_AqiForecastChart"/> class.
            /// </summary>
            /// <param name="context">The associated app context and theme for view resource references.</param>
            /// <param name="element">The corresponding Xamarin Forms element.</param>
            public _AqiForecastChart(Context context, AqiForecastChart element) : base(context)
            {
                _element = element;
                SetBackgroundColor(Color.White);

                _scrollView = new _ScrollView(context);
                _scrollView.SetClipChildren(false);
                AddView(_scrollView);

                _scrollableViewGroup = new _ScrollableViewGroup(context);
                _scrollableViewGroup.SetClipChildren(false);
                _scrollView.AddView(_scrollableViewGroup);

                _xAxisView = new _XAxisView(context, _element);
                _scrollableViewGroup.AddView(_xAxisView);
                
                _trendLineView = new _TrendLineView(context, _element);
                _scrollableViewGroup.AddView(_trendLineView);

                _scrubberView = new _ScrubberView(context, _element);
                _scrollableViewGroup.AddView(_scrubberView);

                _leftGradientOverlay = new _GradientOverlayView(context);
                AddView(_leftGradientOverlay);
                
                _rightGradientOverlay = new _GradientOverlayView(context){IsFlipped = true};
                AddView(_rightGradientOverlay);

                _yAxisView = new _YAxisView(context);
                AddView(_yAxisView);

                _gridLinePaint = CreateGridLinePaint();

                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    _scrollView.ScrollChange += ScrollView_ScrollChange;
                }
                else
                {
                    _compatScrollListener = new CompatOnScrollChangedListener(OnScroll);
                }

                SetClipChildren(false);
            }

            protected override void OnAttachedToWindow()
            {
                base.OnAttachedToWindow();
                if (_compatScrollListener != null)
                    _scrollView.ViewTreeObserver.AddOnScrollChangedListener(_compatScrollListener);
            }

            protected override void OnDetachedFromWindow()
            {
                if (_compatScrollListener != null)
                    _scrollView.ViewTreeObserver.RemoveOnScrollChangedListener(_compatScrollListener);
                base.OnDetachedFromWindow();
            }

            /// <summary>
            /// Notifies the listener that the scroll view has been scrolled.
            /// </summary>
            /// <param name="sender">The scroll view that was scrolled.</param>
            /// <param name="e">The event data.</param>
            private void ScrollView_ScrollChange(object sender, ScrollChangeEventArgs e)
            {
                OnScroll();
            }

            /// <summary>
            /// Notifies the listener that the scroll view has been scrolled.
            /// </summary>
            private void OnScroll()
            {
                SetVisibleBounds();
                SetSelectedHour();
            }

            /// <summary>
            /// Sets the visible bounds property values of the corresponding <see cref="AqiForecastChart"/> based on current scroll location.
            /// </summary>
            private void SetVisibleBounds()
            {
                var scrollX = _scrollView.ScrollX;
                var offset = Math.Max(0, (scrollX - GetScaledDimension(HorizontalDataPadding)) / GetScaledDimension(XAxisSpacing) * XAxisSpacing);
                var chartWidth = _scrollView.Width / GetScaledDimension(1) / XAxisSpacing * XAxisSpacing;
                _element.MinVisibleDate = _element.StartDate.AddMinutes(offset);
                var maxVisibleDate = _element.MinVisibleDate.AddMinutes(chartWidth);
                _element.MaxVisibleDate = maxVisibleDate > _element.EndDate ? _element.EndDate : maxVisibleDate;
            }

            /// <summary>
            /// Sets the selected hour property of the corresponding <see cref="AqiForecastChart"/> based on current scroll location.
            /// </summary>
            internal void SetSelectedHour()
            {
                if (_scrollView == null)
                {
                    return;
                }

                var x = (float)_scrollView.ScrollX;
                var scrollWidth = _scrollableViewGroup.Width - _scrollView.Width;
                var offsetPercentage = scrollWidth > 0 ? x / scrollWidth : 0;
                var selectedDate = _element.StartDate.AddTicks((long)((_element.EndDate - _element.StartDate).Ticks * offsetPercentage));
                var roundSelectedDate = selectedDate.Round(_element.Interval);

                if (_element.SelectedHour == null || _element.SelectedHour.DateTime != roundSelectedDate)
                {
                    _element.SelectedHour = _element.HourlyForecast?.FirstOrDefault(x => x.DateTime.Ticks == roundSelectedDate.Ticks);
                }
            }

            /// <summary>
            /// Sets the scroll position value of the native <see cref="_AqiForecastChart"/> view based on the selected date of the corresponding <see cref="AqiForecastChart"/>.
            /// </summary>
            internal void SetSelectedDate()
            {
                var selectedIndex = Math.Max(0, (_element.SelectedDate - _element.StartDate).Ticks / _element.Interval.Ticks);
                var scrollX = GetScaledDimension(HorizontalDataPadding + XAxisSpacing * selectedIndex);

                _scrollView.ScrollX = (int)scrollX;
            }

            /// <summary>
            /// <see cref="Android.Views.View"/>.<see cref="Android.Views.View.OnLayout(bool, int, int, int, int)"/>.
            /// </summary>
            protected override void OnLayout(bool changed, int l, int t, int r, int b)
            {
                _scrollView.Layout(l, t, r, b);

                var scaledTotalWidth = GetScaledDimension((_element.EndDate - _element.StartDate).TotalHours * XAxisSpacing) + GetScaledDimension(HorizontalDataPadding * 2);
                _scrollableViewGroup.Layout(0, 0, (int)scaledTotalWidth, Height);

                _xAxisView.Layout(0, 0, (int)scaledTotalWidth, Height);
                _trendLineView.Layout(0, 0, (int)scaledTotalWidth, (int)GetScaledDimension(TopPadding + DataHeight));
                _scrubberView.Layout(0, (int)-GetScaledDimension(_ScrubberView.NegativeOffset), (int)scaledTotalWidth, (int)GetScaledDimension(TopPadding + DataHeight));
                _yAxisView.Layout(l, t, l + (int)GetScaledDimension(50), b);

                var leftRightOverlayWidth = (int)GetScaledDimension(GradientOverlayWidth);
                _leftGradientOverlay.Layout(l, t, l + leftRightOverlayWidth, t + (int)GetScaledDimension(TopPadding + DataHeight));
                _rightGradientOverlay.Layout(r - leftRightOverlayWidth, t, r, t + (int)GetScaledDimension(TopPadding + DataHeight));

                SetSelectedHour();
            }

            /// <summary>
            /// Manually dispatches the draw event to all children.
            /// </summary>
            protected override void DispatchDraw(Canvas canvas)
            {
                canvas.Save();

                var scale = GetScaledDimension(1);
                canvas.Scale(scale, scale);

                var matrix = new Matrix();
                matrix.PreTranslate(0, TopPadding + DataHeight);
                matrix.PreScale(canvas.Width, -YAxisScale);

                for (int i = 20; i <= 100; i += 20)
                {
                    using var path = new Path();
                    path.MoveTo(0, i);
                    path.LineTo(1, i);
                    path.Transform(matrix);

                    canvas.DrawPath(path, _gridLinePaint);
                }

                canvas.Restore();

                base.DispatchDraw(canvas);
            }

            /// <summary>
            /// Invalidates the whole view.
            /// </summary>
            public override void Invalidate()
            {
                base.Invalidate();

                _scrollView.ScrollX = 0;
                _trendLineView.Invalidate();
                _xAxisView.Invalidate();
                _scrubberView?.Invalidate();
            }

            /// <summary>
            /// Creates a <see cref="Paint"/> useable as a chart grid line.
            /// </summary>
            private static Paint CreateGridLinePaint()
            {
                var paint = new Paint
                {
                    StrokeWidth = 1,
                    Color = AtmoColor.OffWhite2.ToAndroid()
                };

                paint.SetStyle(Paint.Style.Stroke);

                return paint;
            }

            /// <summary>
            /// Creates a <see cref="Matrix"/> useable to place points on the chart in relation to content elements.
            /// </summary>
            private static Matrix CreateDataMatrix()
            {
                var matrix = new Matrix();

                matrix.PreTranslate(0, DataHeight);
                matrix.PreScale(XAxisSpacing, -YAxisScale);
                
                return matrix;
            }

            /// <summary>
            /// A scroll view for <see cref="_AqiForecastChart"/> to interact with.
            /// Additionally, it bypasses the vertical scrolling logic of its parent.
            /// </summary>
            private class _ScrollView : HorizontalScrollView
            {
                /// <summary>
                /// Initializes a new instance of the <see cref="_ScrollView"/> class.
                /// </summary>
                /// <param name="context">The associated app context and theme for view resource references.</param>
                public _ScrollView(Context context) : base(context)
                {
                    HorizontalScrollBarEnabled = false;
                }

                /// <summary>
                /// <see cref="ViewGroup"/>.<see cref="OnInterceptTouchEvent(MotionEvent)"/>.
                /// </summary>
                public override bool OnInterceptTouchEvent(MotionEvent ev)
                {
                    return true;
                }

                /// <summary>
                /// <see cref="ViewGroup"/>.<see cref="OnTouchEvent(MotionEvent)"/>.
                /// </summary>
                public override bool OnTouchEvent(MotionEvent e)
                {
                    if (e.Action == MotionEventActions.Move && Parent != null)
                    {
                        Parent.RequestDisallowInterceptTouchEvent(true);
                    }

                    return base.OnTouchEvent(e);
                }
            }

            /// <summary>
            /// A view responsible for displaying X-axis values.
            /// </summary>
            private class _XAxisView : global::Android.Views.View
            {
                /// <summary>
                /// The corresponding Xamarin Forms element.
                /// </summary>
                private readonly AqiForecastChart _element;

                /// <summary>
                /// The paint used to draw the base X-axis line.
                /// </summary>
                private readonly Paint _baseLinePaint;

                /// <summary>
                /// The paint used to draw the vertical grid line of a value.
                /// </summary>
                private readonly Paint _gridLinePaint;

                /// <summary>
                /// The paint used to draw the text of an X-axis value.
                /// </summary>
                private readonly Paint _labelPaint;
                private Color color;

                /// <summary>
                /// Initializes a new instance of the <see cref="_XAxisView"/> class.
                /// </summary>
                /// <param name="context">The associated app context and theme for view resource references.</param>
                /// <param name="element">The corresponding Xamarin Forms element.</param>
                public _XAxisView(Context context, AqiForecastChart element) : base(context)
                {
                    _element = element;
                    if (_element.IsLoading)
                    {
                        color = AtmoColor.Gray3.ToAndroid();
                    }
                    else
                    {
                        color = AtmoColor.BlueGray.ToAndroid();
                    }
                    _baseLinePaint = new Paint
                    {
                        StrokeWidth = 1,
                        Color = AtmoColor.Gray2.ToAndroid()
                    };

                    _gridLinePaint = CreateGridLinePaint();

                    _labelPaint = new Paint
                    {
                        TextSize = 10,
                        Color = color,
                        AntiAlias = true
                    };

                    _labelPaint.SetTypeface(Typeface.Create(Typeface.SansSerif, TypefaceStyle.Bold));
                }

                /// <summary>
                /// Draws the view data.
                /// </summary>
                public override void Draw(Canvas canvas)
                {
                    base.Draw(canvas);
                    _labelPaint.Color = _element.IsLoading ? AtmoColor.Gray3.ToAndroid() : AtmoColor.BlueGray.ToAndroid();
                    canvas.Save();

                    var scale = GetScaledDimension(1);
                    canvas.Scale(scale, scale);
                    canvas.Translate(0, TopPadding);

                    canvas.Save();
                    canvas.Translate(0, 251);
                    canvas.DrawLine(0, 0, canvas.Width / scale, 0, _baseLinePaint);
                    canvas.Restore();

                    canvas.Translate(HorizontalDataPadding, 0);
                    var matrix = CreateDataMatrix();
                    var i = 0;
                    for (var currentDate = _element.StartDate; currentDate <= _element.EndDate; currentDate += _element.Interval)
                    {
                        using (var path = new Path())
                        {
                            path.MoveTo(i, 0);
                            path.LineTo(i, 100);
                            path.Transform(matrix);

                            canvas.DrawPath(path, _gridLinePaint);
                        }

                        var label = String.Empty;
                        try
                        {
                            label = currentDate.ToLocalTime().ToString("t").Replace(" ", "");
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            label = currentDate.ToLocalTime().ToString("t", CultureInfo.InvariantCulture).Replace(" ", "");
                        }
                        var bounds = new Rect();
                        _labelPaint.GetTextBounds(label, 0, label.Length, bounds);

                        var x = (XAxisSpacing * i) - bounds.Width() / 2;
                        var y = DataHeight + bounds.Height() + 8;
                        canvas.DrawText(label, x, y, _labelPaint);
                        i++;
                    }
                }
            }

            /// <summary>
            /// A view responsible for displaying trend line and trend markers.
            /// </summary>
            private class _TrendLineView : global::Android.Views.View
            {
                /// <summary>
                /// The corresponding Xamarin Forms element.
                /// </summary>
                private readonly AqiForecastChart _element;

                /// <summary>
                /// The paint used to draw the trend line.
                /// </summary>
                private readonly Paint _trendLinePaint;

                /// <summary>
                /// The paint used to draw the outer color of the trend marker circle.
                /// </summary>
                private readonly Paint _outerTrendPointPaint;
                
                /// <summary>
                /// The paint used to draw the inner color of the trend marker circle.
                /// </summary>
                private readonly Paint _innerTrendPointPaint;
                
                /// <summary>
                /// The paint use to draw the missing data indicator.
                /// </summary>
                private readonly Paint _missingDataPaint;

                /// <summary>
                /// Initializes a new instance of the <see cref="_TrendLineView"/> class.
                /// </summary>
                /// <param name="context">The associated app context and theme for view resource references.</param>
                /// <param name="element">The corresponding Xamarin Forms element.</param>
                public _TrendLineView(Context context, AqiForecastChart element) : base(context)
                {
                    _element = element;

                    _trendLinePaint = new Paint { StrokeWidth = 6, AntiAlias = true };
                    _trendLinePaint.SetStyle(Paint.Style.Stroke);

                    _outerTrendPointPaint = new Paint { StrokeWidth = 1, AntiAlias = true };
                    _outerTrendPointPaint.SetStyle(Paint.Style.Fill);

                    _innerTrendPointPaint = new Paint { StrokeWidth = 1, AntiAlias = true, Color = Color.White };
                    _innerTrendPointPaint.SetStyle(Paint.Style.Fill);

                    _missingDataPaint = new Paint { Color = AtmoColor.OffWhite1.ToAndroid() };
                    _missingDataPaint.SetStyle(Paint.Style.Fill);
                }

                /// <summary>
                /// <see cref="Android.Views.View"/>.<see cref="Android.Views.View.OnDraw(global::Android.Graphics.Canvas)"/>.
                /// </summary>
                protected override void OnDraw(Canvas canvas)
                {
                    base.OnDraw(canvas);

                    if (_element.HourlyForecast == null || !_element.HourlyForecast.Any())
                    {
                        return;
                    }

                    canvas.Save();

                    var scale = GetScaledDimension(1);
                    canvas.Scale(scale, scale);
                    canvas.Translate(HorizontalDataPadding, TopPadding);

                    var lg = new LinearGradient(0, Height / scale, 0, 0, new[] { (int)Xamarin.Forms.Color.FromHex("#4EC878").ToAndroid(), (int)Xamarin.Forms.Color.FromHex("#4EC878").ToAndroid(),
            (int)Xamarin.Forms.Color.FromHex("#AAD873").ToAndroid(), (int)Xamarin.Forms.Color.FromHex("#E1E370").ToAndroid(), (int)Xamarin.Forms.Color.FromHex("#FF9F43").ToAndroid(),
            (int)Xamarin.Forms.Color.FromHex("#FF6B56").ToAndroid(), (int)Xamarin.Forms.Color.FromHex("#FF6B56").ToAndroid() }, new[] { 0f, 0.2f, 0.35f, 0.55f, 0.72f, 0.9f, 1f }, Shader.TileMode.Clamp);
                    _trendLinePaint.SetShader(lg);
                    _outerTrendPointPaint.SetShader(lg);

                    var matrix = CreateDataMatrix();

                    using (var path = new Path())
                    {
                        bool needsMove = true;
                        var index = 0;
                        bool gap = false;
                        for (var date = _element.StartDate; date <= _element.EndDate; date += _element.Interval)
                        {
                            var data = _element.HourlyForecast.FirstOrDefault(h => h.DateTime == date);

                            if (data == null)
                            {
                                needsMove = true;
                                gap = true;
                            }
                            else if (needsMove)
                            {
                                path.MoveTo(index, data.Index.Baqi.AtmoAqi);
                                needsMove = false;
                            }
                            else
                            {
                                path.LineTo(index, data.Index.Baqi.AtmoAqi);
                            }

                            if (gap)
                            {
                                using var missingPath = new Path();
                                missingPath.AddRect(index - 1, 0, index, 100, Path.Direction.Cw);
                                missingPath.Transform(matrix);

                                canvas.DrawPath(missingPath, _missingDataPaint);
                            }

                            if (data != null)
                            {
                                gap = false;
                            }

                            index++;
                        }

                        path.Transform(matrix);

                        if (!_element.IsLoading)
                        {
                            canvas.DrawPath(path, _trendLinePaint);
                        }
                    }

                    var i = 0;
                    for (var date = _element.StartDate; date <= _element.EndDate; i++, date += _element.Interval)
                    {
                        var data = _element.HourlyForecast.FirstOrDefault(h => h.DateTime == date);

                        if (data != null)
                        {
                            using (var outerPath = new Path())
                            {
                                using (var innerPath = new Path())
                                {
                                    using (var outerTrendPointMatrix = new Matrix())
                                    {
                                        outerTrendPointMatrix.PreTranslate(XAxisSpacing * i, YAxisScale * (100 - data.Index.Baqi.AtmoAqi));
                                        outerPath.AddCircle(0, 0, 5f, Path.Direction.Cw);
                                        innerPath.AddCircle(0, 0, 3f, Path.Direction.Cw);

                                        outerPath.Transform(outerTrendPointMatrix);
                                        innerPath.Transform(outerTrendPointMatrix);

                                        if (!_element.IsLoading)
                                        {
                                            canvas.DrawPath(outerPath, _outerTrendPointPaint);
                                            canvas.DrawPath(innerPath, _innerTrendPointPaint);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    canvas.Restore();
                }
            }

            /// <summary>
            /// A view responsible for displaying the currently selected date point.
            /// </summary>
            internal class _ScrubberView : global::Android.Views.View
            {
                /// <summary>
                /// The number of points of negative offset applied to the view to properly align the circle with the trend marker.
                /// </summary>
                internal const float NegativeOffset = 50;

                /// <summary>
                /// The radius of the ouuer circle.
                /// </summary>
                private const float PointRadius = 6.5f;

                /// <summary>
                /// The width of the outer vertical line.
                /// </summary>
                private const float PointLineWidth = 3;

                /// <summary>
                /// The padding between the value in the rounded rectangle and the edge of the rounded rectangle.
                /// </summary>
                private const float Padding = 10;

                /// <summary>
                /// The corner radius of the rounded rectangle.
                /// </summary>
                private const float CornerRadius = 5;

                /// <summary>
                /// The AQI threshold where the content in the rounded rectangle flips to the other direction in order to not be cut off the screen.
                /// </summary>
                private const float AqiFlipThreshold = 80;

                /// <summary>
                /// The size of a single catheter of the isosceles triangle.
                /// </summary>
                private const float TriangleLegDimension = 7.5f;

                /// <summary>
                /// The corresponding Xamarin Forms element.
                /// </summary>
                private readonly AqiForecastChart _element;

                /// <summary>
                /// The paint used to draw the vertical line.
                /// </summary>
                private readonly Paint _verticalLinePaint;

                /// <summary>
                /// The paint used to draw the outer circle.
                /// </summary>
                private readonly Paint _outerCirclePaint;
                
                /// <summary>
                /// The paint used to draw the inner circle.
                /// </summary>
                private readonly Paint _innerCirclePaint;
                
                /// <summary>
                /// The paint used to draw the rounded rectangle.
                /// </summary>
                private readonly Paint _shapePaint;
                
                /// <summary>
                /// The paint used to draw the AQI text.
                /// </summary>
                private readonly Paint _textPaint;

                /// <summary>
                /// Initializes a new instance of the <see cref="_ScrubberView"/> class.
                /// </summary>
                /// <param name="context">The associated app context and theme for view resource references.</param>
                /// <param name="element">The corresponding Xamarin Forms element.</param>
                public _ScrubberView(Context context, AqiForecastChart element) : base(context)
                {
                    _element = element;

                    _verticalLinePaint = new Paint
                    {
                        Color = AtmoColor.DigitalBlue.ToAndroid(),
                        AntiAlias = true,
                        StrokeWidth = 2
                    };
                    _verticalLinePaint.SetStyle(Paint.Style.Stroke);

                    _outerCirclePaint = new Paint { Color = AtmoColor.DigitalBlue.ToAndroid(), AntiAlias = true };
                    _outerCirclePaint.SetStyle(Paint.Style.Fill);

                    _innerCirclePaint = new Paint { Color = Xamarin.Forms.Color.White.ToAndroid(), AntiAlias = true };
                    _innerCirclePaint.SetStyle(Paint.Style.Fill);

                    _shapePaint = new Paint { Color = AtmoColor.DigitalBlue.ToAndroid(), AntiAlias = true };
                    _shapePaint.SetStyle(Paint.Style.Fill);
                    _shapePaint.SetShadowLayer(3, 0, 2, AtmoColor.AqiForecastChartShadow.ToAndroid());

                    _textPaint = new Paint
                    {
                        Color = Xamarin.Forms.Color.White.ToAndroid(),
                        AntiAlias = true,
                        TextSize = 24
                    };

                    _textPaint.SetTypeface(Typeface.Create(Typeface.SansSerif, TypefaceStyle.Bold));
                }

                /// <summary>
                /// <see cref="Android.Views.View"/>.<see cref="Android.Views.View.OnDraw(global::Android.Graphics.Canvas)"/>.
                /// </summary>
                protected override void OnDraw(Canvas canvas)
                {
                    base.OnDraw(canvas);

                    if (_element.SelectedHour == null)
                    {
                        return;
                    }

                    canvas.Save();

                    var scale = GetScaledDimension(1);
                    canvas.Scale(scale, scale);
                    canvas.Translate(HorizontalDataPadding, TopPadding + NegativeOffset);

                    var i = (_element.SelectedHour.DateTime - _element.StartDate).Ticks / _element.Interval.Ticks;

                    canvas.Save();
                    using (var matrix = new Matrix())
                    {
                        using (var path = new Path())
                        {
                            matrix.PreTranslate(0, YAxisScale * 100);
                            matrix.PreScale(XAxisSpacing, -YAxisScale);

                            path.MoveTo(i, 0);
                            path.LineTo(i, _element.SelectedHour.Index.Baqi.AtmoAqi);
                            
                            path.Transform(matrix);

                            if (!_element.IsLoading)
                            {
                                canvas.DrawPath(path, _verticalLinePaint);
                            }
                        }
                    }
                    canvas.Restore();

                    canvas.Save();
                    using (var matrix = CreateDataMatrix())
                    {
                        using (var outerPath = new Path())
                        {
                            using (var innerPath = new Path())
                            {
                                matrix.PreTranslate(i, _element.SelectedHour.Index.Baqi.AtmoAqi);
                                matrix.PreScale(1 / XAxisSpacing, -0.4f);
                                outerPath.AddCircle(0, 0, PointRadius, Path.Direction.Cw);
                                innerPath.AddCircle(0, 0, 3.5f, Path.Direction.Cw);
                                outerPath.Transform(matrix);
                                innerPath.Transform(matrix);

                                if (!_element.IsLoading)
                                {
                                    canvas.DrawPath(outerPath, _outerCirclePaint);
                                    canvas.DrawPath(innerPath, _innerCirclePaint);
                                }
                            }
                        }
                    }
                    canvas.Restore();

                    canvas.Save();
                    var aqi = _element.SelectedHour.Index.Baqi.AtmoAqi.ToString();
                    var bounds = new Rect();
                    _textPaint.GetTextBounds(aqi, 0, aqi.Length, bounds);
                    var textBoundsWidth = bounds.Width();
                    var textBoundsHeight = bounds.Height();
                    var y = 27 + textBoundsHeight / 2f - (_element.SelectedHour.Index.Baqi.AtmoAqi > AqiFlipThreshold ? 71 : 0);

                    using (var matrix = CreateDataMatrix())
                    {
                        using (var path = new Path())
                        {
                            matrix.PreTranslate(i, _element.SelectedHour.Index.Baqi.AtmoAqi);
                            matrix.PreScale(1 / XAxisSpacing, -0.4f);

                            matrix.PreTranslate(0, -y);
                            path.AddRoundRect(new RectF(-Padding - textBoundsWidth / 2f, -Padding - textBoundsHeight / 2f,
                                Padding + textBoundsWidth / 2f, Padding + textBoundsHeight / 2f), CornerRadius, CornerRadius, Path.Direction.Cw);

                            if (_element.SelectedHour.Index.Baqi.AtmoAqi > AqiFlipThreshold)
                            {
                                path.MoveTo(-TriangleLegDimension, -textBoundsHeight / 2f - Padding);
                                path.LineTo(0, -textBoundsHeight / 2f - TriangleLegDimension - Padding);
                                path.LineTo(TriangleLegDimension, -textBoundsHeight / 2f - Padding);
                            }
                            else
                            {
                                path.MoveTo(-TriangleLegDimension, textBoundsHeight / 2f + Padding);
                                path.LineTo(0, textBoundsHeight / 2f + Padding + TriangleLegDimension);
                                path.LineTo(TriangleLegDimension, textBoundsHeight / 2f + Padding);
                            }

                            path.Transform(matrix);
                            
                            if (!_element.IsLoading)
                            {
                                canvas.DrawPath(path, _shapePaint);
                            }
                        }
                    }

                    canvas.Save();
                    canvas.Translate(0, YAxisScale * 100);
                    canvas.Scale(XAxisSpacing, -YAxisScale);
                    canvas.Translate(i, _element.SelectedHour.Index.Baqi.AtmoAqi);
                    canvas.Scale(1 / XAxisSpacing, -0.4f);
                    canvas.Translate(0, -y);
                    canvas.DrawText(aqi, -textBoundsWidth / 2f, textBoundsHeight / 2f, _textPaint);
                    canvas.Restore();

                    canvas.Restore();

                    canvas.Restore();
                }
            }
            
            /// <summary>
            /// A <see cref="ViewGroup"/> implementation that does no layout.  This is used by <see cref="_AqiForecastChart"/> to collect scrollable data visualization views and apply data matrices to them.
            /// </summary>
            private class _ScrollableViewGroup : ViewGroup
            {
                /// <summary>
                /// Initializes a new instance of the <see cref="_ScrollableViewGroup"/> class.
                /// </summary>
                /// <param name="context">The associated app context and theme for view resource references.</param>
                public _ScrollableViewGroup(Context context) : base(context)
                {
                }

                /// <summary>
                /// <see cref="View"/>.<see cref="OnLayout(bool, int, int, int, int)"/>.
                /// </summary>
                protected override void OnLayout(bool changed, int l, int t, int r, int b)
                {
                }
            }

            /// <summary>
            /// A view responsible for displaying the Y-axis values.
            /// </summary>
            private class _YAxisView : global::Android.Views.View
            {
                /// <summary>
                /// The X position of the text label.
                /// </summary>
                private const float TextX = 20f;

                /// <summary>
                /// The paint used to draw the text of the Y-axis value.
                /// </summary>
                private readonly Paint _labelPaint;

                /// <summary>
                /// Initializes a new instance of the <see cref="_YAxisView"/> class.
                /// </summary>
                /// <param name="context">The associated app context and theme for view resource references.</param>
                public _YAxisView(Context context) : base(context)
                {
                    _labelPaint = new Paint
                    {
                        TextSize = 10,
                        Color = AtmoColor.BlueGray.ToAndroid(),
                        AntiAlias = true
                    };

                    _labelPaint.SetTypeface(Typeface.Create(Typeface.SansSerif, TypefaceStyle.Bold));
                }

                /// <summary>
                /// Draws the view data.
                /// </summary>
                public override void Draw(Canvas canvas)
                {
                    base.Draw(canvas);
                    canvas.Save();

                    var scale = GetScaledDimension(1);
                    canvas.Scale(scale, scale);

                    for (int i = 20; i <= 100; i += 20)
                    {
                        var label = i.ToString();
                        var bounds = new Rect();
                        _labelPaint.GetTextBounds(label, 0, label.Length, bounds);
                        var y = TopPadding + ((100 - i) * YAxisScale) + bounds.Height() / 2;
                        canvas.DrawText(label, TextX, y, _labelPaint);
                    }

                    canvas.Restore();
                }
            }
            
            /// <summary>
            /// A view responsible for drawing gradient overlays.
            /// </summary>
            private class _GradientOverlayView : global::Android.Views.View
            {
                /// <summary>
                /// The paint used to draw the gradient.
                /// </summary>
                private readonly Paint _paint;

                /// <summary>
                /// Gets or sets a value indicating whether the gradient color order should be flipped.
                /// </summary>
                public bool IsFlipped { get; set; }

                /// <summary>
                /// Initializes a new instance of the <see cref="_GradientOverlayView"/> class.
                /// </summary>
                /// <param name="context">The associated app context and theme for view resource references.</param>
                public _GradientOverlayView(Context context) : base(context)
                {
                    _paint = new Paint();
                    _paint.SetStyle(Paint.Style.Fill);
                }

                /// <summary>
                /// Draws the view data.
                /// </summary>
                public override void Draw(Canvas canvas)
                {
                    base.Draw(canvas);
                    canvas.Save();

                    if (IsFlipped)
                    {
                        _paint.SetShader(new LinearGradient(canvas.Width, 0, 0, 0, Color.White, Color.Transparent,
                        Shader.TileMode.Clamp));
                    }
                    else
                    {
                        _paint.SetShader(new LinearGradient(0, 0, canvas.Width, 0, Color.White, Color.Transparent,
                        Shader.TileMode.Clamp));
                    }

                    canvas.DrawRect(0, 0, canvas.Width, canvas.Height, _paint);
                    canvas.Restore();
                }
            }
            
            /// <summary>
            /// A scroll listener implementation that bridges events from Android view APIs 23+ to APIs 22-.
            /// </summary>
            private class CompatOnScrollChangedListener : Java.Lang.Object, ViewTreeObserver.IOnScrollChangedListener
            {
                /// <summary>
                /// The hook used to propagate the on-scroll change event.
                /// </summary>
                private readonly Action _onScrollChange;

                /// <summary>
                /// Initializes a new instance of the <see cref="CompatOnScrollChangedListener"/> class.
                /// </summary>
                /// <param name="onScrollChange">The hook used to propagate the on-scroll change event.</param>
                public CompatOnScrollChangedListener(Action onScrollChange)
                {
                    _onScrollChange = onScrollChange;
                }

                public void OnScrollChanged()
                {
                    _onScrollChange();
                }
            }
        }
    }
}
