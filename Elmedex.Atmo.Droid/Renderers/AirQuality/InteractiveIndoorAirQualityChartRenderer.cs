using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.ComponentModel;
using Elmedex.Atmo.Droid.Renderers;
using Elmedex.Atmo.Views;
using Elmedex.Atmo.Views.AirQuality;
using Elmedex.Atmo.Services.Helpers;

using Xamarin.Forms;
using Elmedex.Atmo.Domain;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.AirQuality;

using Xamarin.Forms.Platform.Android;

using Android.Util;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Elmedex.ConEx.Domain.Extensions;

using Color = Android.Graphics.Color;
using View = Android.Views.View;
using Point = Android.Graphics.Point;
using Rect = Android.Graphics.Rect;

[assembly: ExportRenderer(typeof(InteractiveIndoorAirQualityChart), typeof(Elmedex.Atmo.Droid.Renderers.AirQuality.InteractiveIndoorAirQualityChartRenderer))]

namespace Elmedex.Atmo.Droid.Renderers.AirQuality
{
    public class InteractiveIndoorAirQualityChartRenderer : ViewRenderer<InteractiveIndoorAirQualityChart, InteractiveIndoorAirQualityChartRenderer.InteractiveChartView>
    {
        private float _minVisibleX;
        private float _maxVisibleX;
        private const int IntervalMinutes = 10;
        private const float IntervalWidth = 9;
        private AtmoUnitType _unitType;
        //if the ScrubberView's SelectedTime is changed by the user to a selection outside of data points, set the scrubber Time back to the last selected values in SetSelectedDataPoint()
        private DateTime _lastPoint;
        private float _lastYPoint;
        private IndoorAirQualityDataPoint _lastDataPoint;
        //keep track of range of data values to avoid performing the same action multiple times
        private float _dataWidth;
        private DateTime _minTime;
        private DateTime _maxTime;
        private float _previousScale;

        private static float GetScaledDimension(float dimension)
        {
            var metrics = Android.App.Application.Context.Resources.DisplayMetrics;
            return dimension * metrics.Density;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<InteractiveIndoorAirQualityChart> e)
        {
            base.OnElementChanged(e);

            if (Element != null)
            {
                _unitType = Element.UnitType;
            }

            if (Control == null)
            {
                SetNativeControl(CreateNativeControl());
            }

            if (e.NewElement != null)
            {
                SetData();
                SetIsDataLoaded();
                SetSelectedDataPoint();
                SetTimeRange();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (Element != null)
            {
                _unitType = Element.UnitType;
            }

            if (e.PropertyName == "Data")
            {
                SetData();
            }

            if (e.PropertyName == "IsDataLoaded")
            {
                SetIsDataLoaded();
                SetData();
            }

            if (e.PropertyName == "SelectedDataPoint")
            {
                SetSelectedDataPoint();
            }

            if (e.PropertyName == "MinimumDateTime")
            {
                SetTimeRange();
            }

            if (e.PropertyName == "MaximumDateTime")
            {
                SetTimeRange();
            }
        }

        protected override InteractiveChartView CreateNativeControl()
        {
            return new InteractiveChartView(Context, GetX, GetY, GetDataWidth, VisibleBoundsChanged, GetVisibleBounds, RequestScrubberX, Redraw, _unitType);
        }

        void SetIsDataLoaded()
        {
            Control.ScrollView.Enabled = Element.IsDataLoaded;
        }

        void SetData()
        {
            Control.Data.Domains = IndoorAirQualityChartHelper.GenerateNativePoints<Point>(TimeSpan.FromMinutes(IntervalMinutes), Element.Data, Element.CurrentDataPoint, IntervalWidth, GetX, GetY, (x, y) => new Point((int)x, (int)y));

            Control.Scrubber.UpdatedY = Control.GridLines.YValue;

            Control.Scrubber.Invalidate();
            Control.Data.Invalidate();
        }

        void SetSelectedDataPoint()
        {
            if(Element.SelectedDataPoint != null)
            {
                Control.Scrubber.SelectedTime = Element.SelectedDataPoint.DateTime;
                Control.Scrubber.UpdatedY = Control.GridLines.YValue;

                if (Control.Scrubber.SelectedTime != _lastPoint)
                    _lastPoint = Control.Scrubber.SelectedTime;
                if (Control.Scrubber.UpdatedY != _lastYPoint)
                    _lastYPoint = Control.Scrubber.UpdatedY;
                if (Element.SelectedDataPoint != _lastDataPoint)
                    _lastDataPoint = Element.SelectedDataPoint;
            }
            else
            {
                Control.Scrubber.SelectedTime = _lastPoint;
                Control.Scrubber.UpdatedY = _lastYPoint;
                Element.SelectedDataPoint = _lastDataPoint;
            }

            Control.Scrubber.Invalidate();
        }

        void SetTimeRange()
        {
            Control.XAxis.TickTimes = IndoorAirQualityChartHelper.GenerateTickTimes(Element.MinimumDateTime, Element.MaximumDateTime, Control.CurrentScale);
            Control.XAxis.Invalidate();
        }

        void Redraw()
        {
            SetData();
            SetSelectedDataPoint();
            SetTimeRange();
        }

        float GetX(DateTime dateTime)
        {
            var max = Element.MaximumDateTime;
            var interval = TimeSpan.FromMinutes(IntervalMinutes);
            var totalIntervals = (max - dateTime).Ticks / interval.Ticks;
            var intervalWidth = (GetScaledDimension(IntervalWidth) * (Control.CurrentScale));
            return (float)(GetDataWidth(Control.CurrentScale) - (totalIntervals * intervalWidth));
        }

        IndoorAirQualityDataPoint GetPoint(float x)
        {
            var time = GetDateTime(x).RoundDown(TimeSpan.FromMinutes(IntervalMinutes));

            if (Element.Data == null)
                return null;

            if (time >= Element.MaximumDateTime)
                return Element.CurrentDataPoint;

            return Element.Data.FirstOrDefault(p => p.DateTime == time);
        }

        DateTime GetDateTime(float x)
        {
            var max = Element.MaximumDateTime;
            var dataWidth = GetDataWidth(Control.CurrentScale);
            var intervalWidth = (GetScaledDimension(IntervalWidth) * Control.CurrentScale);
            var intervalTime = TimeSpan.FromMinutes(-((dataWidth - x) / intervalWidth) * IntervalMinutes);
            return max.Add(intervalTime);
        }

        float GetY(double airQuality)
        {
            const double min = 0, max = 5;
            var normalized = (airQuality - min) / (max - min);
            var padding = Height - GetScaledDimension(InteractiveChartView.TopGutter + InteractiveChartView.XAxisView.DesiredHeight);
            return (float)(padding - (padding * normalized));
        }

        float GetDataWidth(float scale)
        {
            var max = Element.MaximumDateTime;
            var min = Element.MinimumDateTime;
            if (min != _minTime || max != _maxTime || scale != _previousScale)
            {
                var interval = TimeSpan.FromMinutes(IntervalMinutes);
                var intervalWidth = (GetScaledDimension(IntervalWidth) * scale);
                var totalIntervals = (max - min).Ticks / interval.Ticks;
                _minTime = min;
                _maxTime = max;
                _previousScale = scale;
                _dataWidth = totalIntervals * intervalWidth;
            }

            return _dataWidth;
        }
        
        void ClampSelectedPoint()
        {
            var roundTime = TimeSpan.FromMinutes(IntervalMinutes);
            var max = GetDateTime(_maxVisibleX).RoundDown(roundTime);
            var min = GetDateTime(_minVisibleX).RoundUp(roundTime);

            if (Control.Scrubber.SelectedTime > max)
            {
                Element.SelectedDataPoint = GetPoint(_maxVisibleX);

                if (Element.SelectedDataPoint == null)
                {
                    Control.Scrubber.SelectedTime = max;
                    Control.Scrubber.Invalidate();
                }
            }
            else if (Control.Scrubber.SelectedTime < min)
            {
                Element.SelectedDataPoint = GetPoint(_minVisibleX);

                if (Element.SelectedDataPoint == null)
                {
                    Control.Scrubber.SelectedTime = min;
                    Control.Scrubber.Invalidate();
                }
            }
        }

        void RequestScrubberX(float x)
        {
            x = Math.Max(_minVisibleX, Math.Min(_maxVisibleX, x));

            Element.SelectedDataPoint = GetPoint(x);

            if (Element.SelectedDataPoint == null)
            {
                var time = GetDateTime(x).RoundDown(TimeSpan.FromMinutes(IntervalMinutes));

                if (Control.Scrubber.SelectedTime != time)
                {
                    Control.Scrubber.SelectedTime = time;
                    Control.Scrubber.Invalidate();
                }
            }
        }

        void VisibleBoundsChanged(float minX, float maxX)
        {
            _minVisibleX = minX;
            _maxVisibleX = maxX;
            var roundTime = TimeSpan.FromMinutes(IntervalMinutes);

            try
            {
                Element.MinimumVisibleDateTime = GetDateTime(_minVisibleX).RoundDown(roundTime);
                Element.MaximumVisibleDateTime = GetDateTime(_maxVisibleX).RoundDown(roundTime);
                ClampSelectedPoint();
            }
            catch (Exception)
            {
            }
        }

        void GetVisibleBounds(out float minX, out float maxX)
        {
            minX = _minVisibleX;
            maxX = _maxVisibleX;
        }

        public delegate float OnGetX(DateTime dateTime);
        public delegate float OnGetY(double airQuality);
        public delegate float OnGetDataWidth(float scale);
        public delegate void OnVisibleBoundsChanged(float minX, float maxX);
        public delegate void OnGetVisibleBounds(out float minX, out float maxX);
        public delegate void OnRequestScrubberX(float x);
        public delegate void OnScale(float scale, float centerX);
        public delegate void OnRedraw();

        public class InteractiveChartView : ViewGroup
        {
            internal const int TopGutter = 80;
            private readonly ScrubberView _scrubberView;
            private readonly GridLinesView _gridLinesView;
            private readonly YAxisView _yAxisView;
            private readonly DataView _dataView;
            private readonly XAxisView _xAxisView;
            private readonly ChartScrollView _scrollView;
            private readonly ChartScrollableContentView _scrollableContentView;
            private readonly OnGetDataWidth _getDataWidth;
            private readonly OnRedraw _redraw;
            private float _currentScale = 1;

            public InteractiveChartView(Context context, OnGetX getX, OnGetY getY, OnGetDataWidth getDataWidth, OnVisibleBoundsChanged visibleBoundsChanged, OnGetVisibleBounds getVisibleBounds, OnRequestScrubberX requestScrubberX, OnRedraw redraw, AtmoUnitType unitType)
                : base(context)
            {
                _getDataWidth = getDataWidth;
                _redraw = redraw;

                AddView(_gridLinesView = new GridLinesView(context, getY, unitType));
                AddView(_scrollView = new ChartScrollView(context, visibleBoundsChanged, requestScrubberX, Scale));
                AddView(_yAxisView = new YAxisView(context, getY, unitType));
                _scrollableContentView = new ChartScrollableContentView(context);
                _scrollableContentView.AddView(_xAxisView = new XAxisView(context, getX));
                _scrollableContentView.AddView(_dataView = new DataView(context, unitType));
                _scrollableContentView.AddView(_scrubberView = new ScrubberView(context, getX, getVisibleBounds));
                _scrollView.AddView(_scrollableContentView);
            }

            internal ScrubberView Scrubber
            {
                get { return _scrubberView; }
            }

            internal DataView Data
            {
                get { return _dataView; }
            }

            internal ChartScrollView ScrollView
            {
                get { return _scrollView; }
            }

            internal XAxisView XAxis
            {
                get { return _xAxisView; }
            }

            internal GridLinesView GridLines
            {
                get { return _gridLinesView; }
            }

            internal float CurrentScale
            {
                get { return _currentScale; }
            }

            protected override void OnLayout(bool changed, int l, int t, int r, int b)
            {
                var topGutter = (int)GetScaledDimension(TopGutter);
                var yAxisWidth = (int)GetScaledDimension(YAxisView.DesiredWidth);
                var xAxisHeight = (int)GetScaledDimension(XAxisView.DesiredHeight);

                _gridLinesView.Layout(l, t, r, b);
                _yAxisView.Layout(r - yAxisWidth, t + topGutter, r, b);

                var dataWidth = (int)_getDataWidth(CurrentScale);
                _scrollView.Layout(l, t, r, b);
                _scrollableContentView.Layout(0, 0, dataWidth + yAxisWidth, b);
                _scrubberView.Layout(0, 0, dataWidth + yAxisWidth, b - xAxisHeight);
                _dataView.Layout(0, topGutter, dataWidth, b - xAxisHeight - topGutter);
                _xAxisView.Layout(0, b - xAxisHeight, dataWidth, b);

                SetDefaultScale();
                _scrollView.ScrollTo(_scrollableContentView.Width - r, 0);
            }

            void SetDefaultScale()
            {
                Scale(GetMinScale(), 0);
            }

            float GetMinScale()
            {
                //This math sets min scale (max zoom) such that no more than 24 hours of data is shown at once.
                //Determines this by...
                //Number of data points (each 10 mins) per hour * number of hours * width of each data point
                var maxDataTime = 6 * 24 * GetScaledDimension(IntervalWidth);
                //View's width / max width when fully zoomed out
                return (float)(_scrollView.Width / maxDataTime);
            }

            void Scale(float scale, float centerX)
            {
                //Min scale (max zoom) here
                var maxScaleLimit = 1f;
                var minScaleLimit = GetMinScale();

                var previousScale = _currentScale;
                _currentScale = (float)Math.Min(maxScaleLimit, Math.Max(minScaleLimit, _currentScale * scale));
                _redraw();

                var restoreX = (_scrollView.ScrollX / previousScale) + (centerX / previousScale);
                var newScrollX = (restoreX * _currentScale) - centerX;

                var dataWidth = (int)_getDataWidth(CurrentScale);
                //max scroll should be limited to what is needed to see end of data
                newScrollX = (float)Math.Max(0, Math.Min(dataWidth - _scrollView.Width, newScrollX));
                _scrollView.ScrollX = (int)newScrollX;

                var topGutter = (int)GetScaledDimension(TopGutter);
                var yAxisWidth = (int)GetScaledDimension(YAxisView.DesiredWidth);
                var xAxisWidth = (int)GetScaledDimension(XAxisView.DesiredHeight);
                _scrollableContentView.Layout(0, 0, dataWidth + yAxisWidth, _scrollableContentView.Bottom);
                _scrubberView.Layout(0, 0, dataWidth + yAxisWidth, _scrubberView.Bottom);
                _dataView.Layout(0, topGutter, dataWidth, _dataView.Bottom);
                _xAxisView.Layout(0, _xAxisView.Top, dataWidth, _xAxisView.Bottom);
            }

            internal class ChartScrollView : HorizontalScrollView
            {
                private readonly OnVisibleBoundsChanged _visibleBoundsChanged;
                private readonly OnRequestScrubberX _requestScrubberX;
                private readonly GestureDetector _scrubberGestureDetector;
                private bool _isInLongPress;
                private CompatOnScrollChangedListener _compatScrollListener;

                public ChartScrollView(Context context, OnVisibleBoundsChanged visibleBoundsChanged, OnRequestScrubberX requestScrubberX, OnScale scale) :
                    base(context)
                {
                    _visibleBoundsChanged = visibleBoundsChanged;
                    _requestScrubberX = requestScrubberX;
                    _scrubberGestureDetector = new GestureDetector(context, new ScrubberGestureListener(SelectX, BeginLongPress));

                    HorizontalScrollBarEnabled = false;
                    SetClipChildren(false);

#if __ANDROID_23__
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
                    {
                        ScrollChange += OnScrollChange;
                    }
                    else
#endif
                    {
                        _compatScrollListener = new CompatOnScrollChangedListener(OnScrollChange);
                    }
                }

                protected override void OnAttachedToWindow()
                {
                    base.OnAttachedToWindow();
                    if (_compatScrollListener != null)
                        ViewTreeObserver.AddOnScrollChangedListener(_compatScrollListener);
                }

                protected override void OnDetachedFromWindow()
                {
                    if (_compatScrollListener != null)
                        ViewTreeObserver.RemoveOnScrollChangedListener(_compatScrollListener);
                    base.OnDetachedFromWindow();
                }

                void OnScrollChange(object sender, ScrollChangeEventArgs e)
                {
                    OnScrollChange(e.ScrollX);
                }

                void OnScrollChange()
                {
                    OnScrollChange(ScrollX);
                }

                void OnScrollChange(int scrollX)
                {
                    _visibleBoundsChanged(scrollX, scrollX + Width - GetScaledDimension(YAxisView.DesiredWidth));
                }

                public override bool OnTouchEvent(MotionEvent e)
                {
                    if (Enabled == false)
                        return false;

                    if (_isInLongPress)
                    {
                        switch (e.Action)
                        {
                            case MotionEventActions.Up:
                                _isInLongPress = false;
                                break;

                            case MotionEventActions.Down:
                            case MotionEventActions.Move:
                                SelectX(e.GetX());
                                break;
                        }

                        return true;
                    }

                    return _scrubberGestureDetector.OnTouchEvent(e) || base.OnTouchEvent(e);
                }

                public override bool DispatchTouchEvent(MotionEvent e)
                {
                    _scrubberGestureDetector.OnTouchEvent(e);
                    return base.DispatchTouchEvent(e);
                }

                void SelectX(float x)
                {
                    _requestScrubberX(ScrollX + x);
                }

                void BeginLongPress()
                {
                    _isInLongPress = true;
                }

                private class CompatOnScrollChangedListener : Java.Lang.Object, ViewTreeObserver.IOnScrollChangedListener
                {
                    private readonly Action _onScrollChange;

                    public CompatOnScrollChangedListener(Action onScrollChange)
                    {
                        _onScrollChange = onScrollChange;
                    }

                    public void OnScrollChanged()
                    {
                        _onScrollChange();
                    }
                }

                private class ScrubberGestureListener : GestureDetector.SimpleOnGestureListener
                {
                    private readonly OnSelectX _selectX;
                    private readonly OnLongPressBegan _longPressBegan;

                    public ScrubberGestureListener(OnSelectX selectX, OnLongPressBegan longPressBegan)
                    {
                        _selectX = selectX;
                        _longPressBegan = longPressBegan;
                    }

                    public override void OnLongPress(MotionEvent e)
                    {
                        _longPressBegan();
                    }

                    public override bool OnSingleTapConfirmed(MotionEvent e)
                    {
                        _selectX(e.GetX());
                        return true;
                    }

                    internal delegate void OnLongPressBegan();
                    internal delegate void OnSelectX(float x);
                }
            }

            internal class ChartScrollableContentView : ViewGroup
            {
                public ChartScrollableContentView(Context context) :
                    base(context)
                {
                    SetClipChildren(false);
                }

                protected override void OnLayout(bool changed, int l, int t, int r, int b)
                {
                }
            }

            internal class ScrubberView : View
            {
                private const float CaretDimension = 9;
                public DateTime SelectedTime { get; set; }
                private readonly OnGetX _getX;
                private readonly OnGetVisibleBounds _getVisibleBounds;
                public float UpdatedY;

                public ScrubberView(Context context, OnGetX getX, OnGetVisibleBounds getVisibleBounds) :
                    base(context)
                {
                    _getX = getX;
                    _getVisibleBounds = getVisibleBounds;
                }

                protected override void OnDraw(Canvas canvas)
                {
                    if (SelectedTime == default(DateTime))
                        return;

                    var left = Width;
                    float minX, maxX;
                    _getVisibleBounds(out minX, out maxX);

                    var x = _getX(SelectedTime); 
                    
                    var caretDimension = GetScaledDimension(CaretDimension);

                    var caretTopY = Top + GetScaledDimension(0.5f);
                    var caretBottomY = Bottom;
                   
                    using (var caretPath = new Path())
                    using (var fillPaint = new Paint())
                    {
                        caretPath.LineTo(Width, caretTopY);
                        fillPaint.Color = AtmoColor.Gray2.ToAndroid();
                        fillPaint.SetStyle(Paint.Style.Fill);
                        canvas.DrawPath(caretPath, fillPaint);

                        using (var strokePaint = new Paint())
                        {
                            strokePaint.StrokeWidth = GetScaledDimension(1);
                            strokePaint.Color = AtmoColor.Gray2.ToAndroid();
                            strokePaint.SetStyle(Paint.Style.Stroke);
                            strokePaint.SetShadowLayer(8, 0, 4, AtmoColor.Black.ToAndroid());
                            canvas.DrawPath(caretPath, strokePaint);
                        }
                    }

                    using (var scrubberPath = new Path())
                    using (var linePaint = new Paint())
                    {
                        scrubberPath.MoveTo(x, UpdatedY);
                        scrubberPath.LineTo(x, caretBottomY);

                        linePaint.StrokeWidth = GetScaledDimension(1);
                        linePaint.Color = AtmoColor.Red.ToAndroid();
                        linePaint.SetStyle(Paint.Style.Stroke);
                        canvas.DrawPath(scrubberPath, linePaint);
                    }
                }
            }

            internal class GridLinesView : View
            {
                readonly OnGetY _getY;
                readonly AtmoUnitType _unitType;
                private const float _miniOffSet = 7.5f;

                public float YValue { get; set; }

                public GridLinesView(Context context, OnGetY getY, AtmoUnitType unitType) : base(context)
                {
                    _getY = getY;
                    _unitType = unitType;
                }

                protected override void OnDraw(Canvas canvas)
                {
                    var l = Left;
                    var r = Right - GetScaledDimension(Droid.Renderers.AirQuality.InteractiveIndoorAirQualityChartRenderer.InteractiveChartView.YAxisView.DesiredWidth);
                    var gutter = GetScaledDimension(InteractiveChartView.TopGutter);

                    for (var i = 5; i >= 1; i--)
                    {
                        var y = gutter + _getY(i);
                        if (_unitType == AtmoUnitType.Mini)
                            y = y + _miniOffSet;

                        using (var linePath = new Path())
                        using (var paint = new Paint())
                        {
                            linePath.MoveTo(l, y);
                            linePath.LineTo(r, y);

                            paint.StrokeWidth = GetScaledDimension(1);
                            paint.Color = AtmoColor.OffWhite2.ToAndroid();
                            paint.SetStyle(Paint.Style.Stroke);
                            canvas.DrawPath(linePath, paint);
                        }

                        if (i == 5)
                            YValue = y;
                    }
                }
            }

            internal class DataView : View
            {
                private readonly AtmoUnitType _unitType;
                internal IDictionary<float, IList<Point>> Domains;

                public DataView(Context context, AtmoUnitType unitType) : base(context)
                {
                    _unitType = unitType;
                }

                protected override void OnDraw(Canvas canvas)
                {
                    if (Domains == null)
                        return;
                    
                    var right = 0;
                    
                    foreach (var entry in Domains.OrderByDescending(d => d.Key))
                    {
                        using (var fillPath = new Path())
                        using (var fillPaint = new Paint())
                        using (var strokePath = new Path())
                        using (var strokePaint = new Paint())
                        {
                            var move = true;

                            foreach (var point in entry.Value.OrderByDescending(p => p.X))
                            {
                                if (move)
                                {
                                    fillPath.MoveTo(point.X, Bottom);
                                    strokePath.MoveTo(point.X, point.Y);
                                    move = false;
                                }

                                if (point.Y == Bottom || point.Y > Bottom)
                                    point.Y = Bottom;

                                fillPath.LineTo(point.X, point.Y);
                                strokePath.LineTo(point.X, point.Y);
                                right = point.X;
                            }

                            fillPath.LineTo(right, Bottom);

                            if (_unitType == AtmoUnitType.Sky)
                                fillPaint.SetShader(GetGradientShader());
                            if (_unitType == AtmoUnitType.Mini)
                                fillPaint.SetShader(GetMiniGradientShader());
                            canvas.DrawPath(fillPath, fillPaint);

                            strokePaint.StrokeWidth = GetScaledDimension(1);
                            strokePaint.StrokeCap = Paint.Cap.Round;
                            strokePaint.Color = AtmoColor.DarkBlue.ToAndroid();
                            strokePaint.AntiAlias = true;
                            strokePaint.SetStyle(Paint.Style.Stroke);
                            canvas.DrawPath(strokePath, strokePaint);
                        }
                    }
                }

                private Shader GetGradientShader()
                {
                    var color500 = Xamarin.Forms.Color.FromHex("#CCFF6B56").ToAndroid();
                    var colorArray = new int[] { color500, color500, (Xamarin.Forms.Color.FromHex("#B2FF9F43")).ToAndroid(), (Xamarin.Forms.Color.FromHex("#80FF9F43")).ToAndroid(),
                        (Xamarin.Forms.Color.FromHex("#80E8D466")).ToAndroid(), (Xamarin.Forms.Color.FromHex("#664EC878")).ToAndroid(), (Xamarin.Forms.Color.FromHex("#664EC878")).ToAndroid() };
                    var positionArray = new[] { 0f, 0.36f, 0.44f, 0.75f, 0.8f, 0.85f, 1 };
                    return new LinearGradient(Left, 0, Left, Height, colorArray, positionArray, Shader.TileMode.Clamp);
                }

                private Shader GetMiniGradientShader()
                {
                    var color500 = Xamarin.Forms.Color.FromHex("#CCFF6B56").ToAndroid();
                    var colorArray = new int[] { color500, color500, (Xamarin.Forms.Color.FromHex("#B2FF9F43")).ToAndroid(), (Xamarin.Forms.Color.FromHex("#80FF9F43")).ToAndroid(),
                        (Xamarin.Forms.Color.FromHex("#80E8D466")).ToAndroid(), (Xamarin.Forms.Color.FromHex("#664EC878")).ToAndroid(), (Xamarin.Forms.Color.FromHex("#664EC878")).ToAndroid() };
                    var positionArray = new[] { 0f, 0.36f, 0.44f, 0.75f, 0.8f, 0.85f, 1 };
                    return new LinearGradient(Left, 0, Left, Height, colorArray, positionArray, Shader.TileMode.Clamp);
                }
            }

            internal class YAxisView : View
            {
                internal const int DesiredWidth = 40;
                private const float BarHeight = 2.05f;
                private const float BarCornerRadius = BarHeight / 2;
                private const float BarSpacing = 2.05f;
                internal const float CircleRadius = 10.25f;
                private readonly OnGetY _getY;
                private readonly AtmoUnitType _unitType;
                readonly float[] BarWidths = new[] { 3.76f, 3.76f, 5.12f, 7.17f, 10.25f };
                readonly Android.Graphics.Color[] BarColors = new[] { AtmoColor.Green.ToAndroid(), AtmoColor.Yellow.ToAndroid(), AtmoColor.Yellow.ToAndroid(), AtmoColor.Red.ToAndroid(), AtmoColor.Red.ToAndroid() };
                readonly Android.Graphics.Color[] MiniCircleColors = new[] { AtmoColor.Green.ToAndroid(), AtmoColor.Yellow.ToAndroid(), AtmoColor.Red.ToAndroid() };
                readonly float MiniCirlceWidth = 8.25f;

                readonly Android.Graphics.Color DefaultColor = AtmoColor.Gray3.ToAndroid();

                public YAxisView(Context context, OnGetY getY, AtmoUnitType unitType) :
                    base(context)
                {
                    _getY = getY;
                    _unitType = unitType;
                    SetBackgroundColor(Color.White);
                }

                public override void Draw(Canvas canvas)
                {
                    base.Draw(canvas);

                    var left = Left;
                    var right = Right;

                    float barHeight = GetScaledDimension(BarHeight);
                    float spacing = GetScaledDimension(BarSpacing);
                    float cornerRadius = GetScaledDimension(BarCornerRadius);
                    float miniCircleDiameter = GetScaledDimension(MiniCirlceWidth);

                    if(_unitType == AtmoUnitType.Mini)
                    {
                        for(var i = 5; i >= 1; i--)
                        {
                            var yMini = _getY(i);
                            var yMiniOffSet = yMini + 0.5f;
                            
                            //Display circles for the low, medium, and high values on the mini chart y axis
                            //All other y axis values will have no circles
                            if(i == 2 || i == 4)
                            {
                            }
                            else
                            { 
                                using (var circlePath = new Path())
                                using (var paint = new Paint())
                                {
                                    var cCircleWidth = GetScaledDimension(MiniCirlceWidth);
                                    var cLeft = (right - left - cCircleWidth) / 2;
                                    var circleRect = new RectF(cLeft, yMiniOffSet, cLeft + cCircleWidth, yMiniOffSet + miniCircleDiameter);

                                    circlePath.AddOval(circleRect, Path.Direction.Ccw);

                                    if(i == 5)
                                        paint.Color = AtmoColor.Red.ToAndroid();
                                    else if(i == 3)
                                        paint.Color = AtmoColor.Yellow.ToAndroid();
                                    else if(i == 1)
                                        paint.Color = AtmoColor.Green.ToAndroid();
                                    else
                                        paint.Color = DefaultColor;
                                    paint.SetStyle(Paint.Style.Fill);
                                    paint.AntiAlias = true;
                                    canvas.DrawPath(circlePath, paint);

                                }
                            }
                        }
                    }
                    else
                    {
                    for (var i = 5; i >= 1; i--)
                    {
                        var y = _getY(i);

                        for (var j = 5; j >= 1; j--)
                        {
                            using (var barPath = new Path())
                            using (var paint = new Paint())
                            {
                                var barWidth = GetScaledDimension(BarWidths[j - 1]);
                                var barLeft = (right - left - barWidth) / 2;
                                var barRect = new RectF(barLeft, y, barLeft + barWidth, y + barHeight);

                                barPath.AddRoundRect(barRect, cornerRadius, cornerRadius, Path.Direction.Ccw);

                                paint.Color = i >= j ? BarColors[i - 1] : DefaultColor;
                                paint.SetStyle(Paint.Style.Fill);
                                paint.AntiAlias = true;

                                canvas.DrawPath(barPath, paint);
                                y += barHeight + spacing;
                            }
                        }
                    }
                }
            }
        }

            internal class XAxisView : View
            {
                internal const int DesiredHeight = 44;
                private const int TickHeight = 5;

                private readonly OnGetX _getX;
                internal IEnumerable<DateTime> TickTimes { get; set; }

                public XAxisView(Context context, OnGetX getX) :
                    base(context)
                {
                    _getX = getX;
                }

                protected override void OnDraw(Canvas canvas)
                {
                    var l = 0;
                    var r = Width;
                    var t = 0;

                    using (var linePath = new Path())
                    using (var paint = new Paint())
                    {
                        linePath.MoveTo(l, t);
                        linePath.LineTo(r, t);

                        paint.Color = AtmoColor.Gray2.ToAndroid();
                        paint.StrokeWidth = GetScaledDimension(2);
                        paint.SetStyle(Paint.Style.Stroke);
                        canvas.DrawPath(linePath, paint);
                    }

                    if (TickTimes == null)
                        return;

                    var height = GetScaledDimension(TickHeight);
                    var textTopMargin = GetScaledDimension(4);

                    foreach (var time in TickTimes)
                    {
                        var x = _getX(time);

                        using (var path = new Path())
                        using (var paint = new Paint())
                        {
                            path.MoveTo(x, 0);
                            path.LineTo(x, height);

                            paint.Color = AtmoColor.Gray2.ToAndroid();
                            paint.StrokeWidth = GetScaledDimension(1);
                            paint.SetStyle(Paint.Style.Stroke);
                            canvas.DrawPath(path, paint);
                        }

                        using (var paint = new Paint())
                        {
                            paint.AntiAlias = true;

                            string strippedTime = string.Empty;
                            try
                            {
                                strippedTime = time.ToLocalTime().ToString("t", CultureInfo.CurrentUICulture).Replace(" ", ""); 
                            }
                            catch(ArgumentOutOfRangeException)
                            {
                                //to handle unsupported locales such as en-MY 
                                strippedTime = time.ToLocalTime().ToString("t", CultureInfo.InvariantCulture).Replace(" ", "");
                            }
                            paint.SetTypeface(Typeface.SansSerif);
                            paint.TextSize = GetScaledDimension(11);
                            var bounds = new Rect();
                            paint.GetTextBounds(strippedTime, 0, strippedTime.Length, bounds);
                            var textWidth = bounds.Width();

                            var textLeft = x - (textWidth / 2f);
                            if (textLeft < l)
                            {
                                textLeft = l;
                            }
                            else if (textLeft + textWidth > r)
                            {
                                textLeft = r - textWidth;
                            }

                            var textTop = height + textTopMargin + bounds.Height();
                            paint.Color = AtmoColor.BlueGray.ToAndroid();
                            canvas.DrawText(strippedTime, textLeft, textTop, paint);
                        }
                    }
                }
            }
        }
    }
}
