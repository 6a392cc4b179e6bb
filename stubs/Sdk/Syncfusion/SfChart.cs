// Stand-in for Syncfusion's Android chart (Com.Syncfusion.Charts, the SfChart binding; Syncfusion packages are not
// served here): a view that keeps its axes, series, legend and behaviours as set; nothing is drawn and no touch
// reaches a behaviour. The chart licence is not checked here: the licence provider stand-in accepts none.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Com.Syncfusion.Charts
{
    public class SfChart : FrameLayout
    {
        public SfChart(Context context) : base(context) { }
        public SfChart(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SfChart(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ChartLegend Legend { get; set; } = new ChartLegend();
        public ChartAxis PrimaryAxis { get; set; }
        public ChartAxis SecondaryAxis { get; set; }
        public IList<ChartSeries> Series { get; } = new ChartSeriesCollection();
        public IList<ChartBehavior> Behaviors => behaviors ??= new ChartBehaviorCollection(this);
        ChartBehaviorCollection behaviors;
        /// <summary>
        /// Always an empty rectangle at the origin, because no layout computes it. Syncfusion sets
        /// it to the area where the series are plotted.
        /// </summary>
        public RectF SeriesClipRect { get; } = new RectF();
    }

    public class ChartSeriesCollection : List<ChartSeries> { }

    /// <summary>The behaviours of a chart: each one added is given that chart.</summary>
    public class ChartBehaviorCollection : System.Collections.ObjectModel.Collection<ChartBehavior>
    {
        readonly SfChart chart;
        public ChartBehaviorCollection(SfChart chart) { this.chart = chart; }
        protected override void InsertItem(int index, ChartBehavior item) { item.Chart = chart; base.InsertItem(index, item); }
    }

    public enum Visibility { Visible, Invisible, Gone }

    public enum ChartDock { Bottom, Left, Right, Top }

    public enum ChartOrientation { Auto, Horizontal, Vertical }

    public enum ChartLegendOverflowMode { Wrap }

    public enum ChartAxisLabelAlignment { Start, Center, End }

    public enum DateTimeIntervalType { Auto, Seconds, Minutes, Hours, Days, Months, Years }

    public enum ChartColorPalette { Custom, None }

    public enum ChartTrackballActivationMode { TouchDown, None }

    public enum MarkerType { Square, Circle }

    public enum LabelContent { Percentage }

    public enum CircularSeriesDataMarkerPosition { OutsideExtended }

    public class ChartLabelStyle : Java.Lang.Object
    {
        public Color TextColor { get; set; }
        public float TextSize { get; set; }
        public Typeface Typeface { get; set; }
        public Color BackgroundColor { get; set; }
        public string LabelFormat { get; set; }
    }

    public class ChartLegendLabelStyle : ChartLabelStyle { }

    public class ChartAxisLabelStyle : ChartLabelStyle
    {
        public ChartAxisLabelAlignment LabelAlignment { get; set; }
    }

    public class ChartDataMarkerLabelStyle : ChartLabelStyle { }

    public class ChartTrackballLabelStyle : ChartLabelStyle { }

    public class ChartLineStyle : Java.Lang.Object
    {
        public Color StrokeColor { get; set; }
        public float StrokeWidth { get; set; }
        public PathEffect PathEffect { get; set; }
    }

    public class ChartAxisTickStyle : ChartLineStyle { }

    public class ChartLegend : Java.Lang.Object
    {
        public Visibility Visibility { get; set; } = Visibility.Gone;
        public double IconHeight { get; set; }
        public double IconWidth { get; set; }
        public ChartDock DockPosition { get; set; }
        public ChartOrientation Orientation { get; set; }
        public ChartLegendOverflowMode OverflowMode { get; set; }
        public ChartLegendLabelStyle LabelStyle { get; } = new ChartLegendLabelStyle();
    }

    public class ChartAxis : Java.Lang.Object
    {
        public bool ShowMajorGridLines { get; set; } = true;
        public bool OpposedPosition { get; set; }
        public double AxisLineOffset { get; set; }
        public double PlotOffset { get; set; }
        public ChartAxisLabelStyle LabelStyle { get; set; } = new ChartAxisLabelStyle();
        public ChartLineStyle LineStyle { get; set; } = new ChartLineStyle();
        public ChartLineStyle MajorGridLineStyle { get; set; } = new ChartLineStyle();
        public ChartAxisTickStyle MajorTickStyle { get; set; } = new ChartAxisTickStyle();
        public IList StripLines { get; set; } = new List<object>();

        /// <summary>Raised for each label the axis makes, so its text can be replaced.</summary>
        public event EventHandler<LabelCreatedEventArgs> LabelCreated;

        /// <summary>
        /// Nothing in this stub makes these arguments or raises LabelCreated, so a handler never
        /// runs. Syncfusion raises the event once for each axis label it creates.
        /// </summary>
        public class LabelCreatedEventArgs : EventArgs
        {
            public LabelCreatedEventArgs(ChartAxisLabel axisLabel) { AxisLabel = axisLabel; }
            public ChartAxisLabel AxisLabel { get; }
        }
    }

    public class ChartAxisLabel : Java.Lang.Object
    {
        public double Position { get; set; }
        public string LabelContent { get; set; }
    }

    public class DateTimeCategoryAxis : ChartAxis
    {
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class NumericalAxis : ChartAxis
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; }
    }

    public class ChartColorModel : Java.Lang.Object
    {
        public ChartColorPalette ColorPalette { get; set; }
        public IList<Color> CustomColors { get; set; }
        public ChartGradientColorCollection CustomGradientColors { get; set; }
    }

    public class ChartGradientStop : Java.Lang.Object
    {
        public Color Color { get; set; }
        public float Offset { get; set; }
    }

    public class ChartGradientStopCollection : List<ChartGradientStop> { }

    public class ChartGradientColor : Java.Lang.Object
    {
        public PointF StartPoint { get; set; }
        public PointF EndPoint { get; set; }
        public ChartGradientStopCollection GradientStops { get; set; } = new ChartGradientStopCollection();
    }

    public class ChartGradientColorCollection : List<ChartGradientColor> { }

    public class ChartDataMarker : Java.Lang.Object
    {
        public ChartDataMarkerLabelStyle LabelStyle { get; } = new ChartDataMarkerLabelStyle();
        public LabelContent LabelContent { get; set; }
        public bool ShowLabel { get; set; }
    }

    public abstract class ChartSeries : Java.Lang.Object
    {
        public object ItemsSource { get; set; }
        public string XBindingPath { get; set; }
        public string YBindingPath { get; set; }
        public bool TooltipEnabled { get; set; }
        public bool EnableAnimation { get; set; }
        public Color StrokeColor { get; set; }
        public float StrokeWidth { get; set; }
        public ChartColorModel ColorModel { get; } = new ChartColorModel();
        public ChartDataMarker DataMarker { get; } = new ChartDataMarker();
    }

    public class AreaSeries : ChartSeries { }

    public class PieSeries : ChartSeries
    {
        public double CircularCoefficient { get; set; } = 0.8;
        public bool SmartLabelsEnabled { get; set; }
        public CircularSeriesDataMarkerPosition DataMarkerPosition { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; } = 360;
    }

    public abstract class ChartBehavior : Java.Lang.Object
    {
        public SfChart Chart { get; internal set; }
    }

    public class ChartTrackballMarkerStyle : Java.Lang.Object
    {
        public MarkerType MarkerType { get; set; }
        public Color Color { get; set; }
        public Color StrokeColor { get; set; }
        public float Height { get; set; }
        public float Width { get; set; }
        public float StrokeWidth { get; set; }
    }

    public class ChartTrackballBehavior : ChartBehavior
    {
        public ChartTrackballLabelStyle LabelStyle { get; set; } = new ChartTrackballLabelStyle();
        public ChartLineStyle LineStyle { get; set; } = new ChartLineStyle();
        public ChartTrackballActivationMode ActivationMode { get; set; }
        public ChartTrackballMarkerStyle MarkerStyle { get; set; } = new ChartTrackballMarkerStyle();
        public bool IsShown { get; private set; }

        protected virtual void OnTouchDown(float pointX, float pointY) => IsShown = true;
        protected virtual void OnTouchMove(float pointX, float pointY) { }
        protected virtual void OnTouchUp(float pointX, float pointY) => IsShown = false;
        protected virtual Android.Views.View GetView(ChartSeries series, object data, int index) => null;

        public void Show(float pointX, float pointY) => IsShown = true;
        public void Hide() => IsShown = false;
    }
}
