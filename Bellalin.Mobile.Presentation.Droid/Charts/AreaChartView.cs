/*
 * Syncfusion area chart that is set up once from a view model. Initialize computes a padded value
 * range and gradient offsets from the chart data, then builds a monthly date axis, a numeric value
 * axis, a gradient-filled area series and a custom trackball. The range and offsets are kept in
 * fields that PrepareYAxis and PrepareChartGradientColorCollection read, so CalculateValues must
 * run first. The trackball follows touches through a flag shared by all instances and hides its
 * line when a touch is outside the plotted area.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Bellalin.Mobile.Presentation.Charts;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Models;
using Com.Syncfusion.Charts;
using System.Linq;

namespace Bellalin.Mobile.Presentation.Droid.Charts
{
    public class AreaChartView : SfChart
    {
        private const string XAxisLabelFormat = "MMM yy";
        private const int XAxisLineStyleStrokeWidth = 0;
        private const int XAxisMajorTickStyleStrokeWidth = 0;
        private const float XAxisOffset = 16;

        private const int YAxisMajorGridLineStyleStrokeWidth = 2;
        private const int YAxisMajorTickStyleStrokeWidth = 2;
        private const int YAxisLineStyleStrokeWidth = 0;

        private readonly DashPathEffect _yAxisMajorGridLineStylePathEffect = new DashPathEffect(new[] { 20f, 10f }, 5f);

        private AreaChartViewModel _viewModel;
        private float _maximum;
        private float _minimum;
        private float _gradientOffsetTop;
        private float _gradientOffsetBottom;

        /// <summary>
        /// Static, so every chart instance shares it; touch down sets it and touch up clears it.
        /// </summary>
        private static bool _isActivated;

        public AreaChartView(Context context, IAttributeSet attribute) : base(context, attribute)
        {
        }

        public void Initialize(AreaChartViewModel viewModel)
        {
            // Only the first call sets up the chart; later calls are ignored, even when they pass
            // another view model.
            if (_viewModel is null)
            {
                _viewModel = viewModel;

                CalculateValues();
                Legend.Visibility = Com.Syncfusion.Charts.Visibility.Visible;

                this.SetBackgroundColor(Color.ParseColor(_viewModel.ChartBackgroundColorHex));
                PrimaryAxis = PrepareXAxis();
                SecondaryAxis = PrepareYAxis();

                Series.Add(PrepareSeries());
                // Each value axis label is replaced by the view model's text for that label's
                // position.
                SecondaryAxis.LabelCreated += (sender, e) => e.AxisLabel.LabelContent =
                    viewModel.GetValueLabelText(e.AxisLabel.Position);
                Behaviors.Add(PrepareTrackballBehavior());
            }
        }

        private void CalculateValues()
        {
            // Max and Min throw on empty ChartData, so the data must hold at least one item.
            var yMaximum = _viewModel.ChartData.Max(y => y.Value);
            var yMinimum = _viewModel.ChartData.Min(y => y.Value);

            // Adds 5% headroom above and below the data: values from 100 to 200 give a minimum of
            // 95 and a maximum of 210.
            _maximum = (float)yMaximum * 1.05f;
            _minimum = (float)yMinimum * 0.95f;

            var range = _maximum - _minimum;
            // Continuing the example, the range is 115, the top offset is 200/210 ≈ 0.952 and the
            // bottom offset is (100-95)/115 ≈ 0.043. These become the gradient's end points.
            _gradientOffsetTop = (float)yMaximum / _maximum;
            _gradientOffsetBottom = ((float)yMinimum - _minimum) / range;
        }

        /// <summary>
        /// Month-interval date axis whose line and ticks have zero width. Its 16-unit axis line and
        /// plot offsets also form the left bound in HideOutOfBoundsTrackballLine.
        /// </summary>
        private DateTimeCategoryAxis PrepareXAxis() =>
            new DateTimeCategoryAxis
            {
                IntervalType = DateTimeIntervalType.Months,
                ShowMajorGridLines = false,
                LabelStyle =
                {
                    TextColor = Color.ParseColor(_viewModel.XLabelColorHex),
                    TextSize = _viewModel.XLabelFontSize,
                    Typeface = GetTypeface(),
                    LabelFormat = XAxisLabelFormat,
                    LabelAlignment = ChartAxisLabelAlignment.Center
                },
                LineStyle = { StrokeWidth = XAxisLineStyleStrokeWidth },
                MajorTickStyle = { StrokeWidth = XAxisMajorTickStyleStrokeWidth },
                AxisLineOffset = XAxisOffset,
                PlotOffset = XAxisOffset,
                StripLines = null
            };

        /// <summary>
        /// Value axis on the opposed side with dashed grid lines, limited to the padded minimum and
        /// maximum from CalculateValues.
        /// </summary>
        private NumericalAxis PrepareYAxis() =>
            new NumericalAxis
            {
                OpposedPosition = true,
                MajorGridLineStyle =
                {
                    PathEffect = _yAxisMajorGridLineStylePathEffect,
                    StrokeColor = Color.ParseColor(_viewModel.DashedLinesColorWithTransparencyHex),
                    StrokeWidth = YAxisMajorGridLineStyleStrokeWidth
                },
                MajorTickStyle = { StrokeWidth = YAxisMajorTickStyleStrokeWidth },
                LineStyle = { StrokeWidth = YAxisLineStyleStrokeWidth },
                LabelStyle =
                {
                    TextColor = Color.ParseColor(_viewModel.YLabelColorHex),
                    TextSize = _viewModel.YLabelFontSize,
                    Typeface = GetTypeface()
                },
                Minimum = _minimum,
                Maximum = _maximum
            };

        /// <summary>
        /// The trackball starts on touch down. Its marker is filled with the chart background
        /// colour and outlined in the line colour.
        /// </summary>
        private CustomTrackballBehavior PrepareTrackballBehavior() =>
            new CustomTrackballBehavior
            {
                LabelStyle = new ChartTrackballLabelStyle
                {
                    BackgroundColor = Color.White,
                    LabelFormat = "£#,##0.00"
                },
                LineStyle = new ChartLineStyle
                {
                    StrokeColor = Color.White,
                    StrokeWidth = 2
                },
                ActivationMode = ChartTrackballActivationMode.TouchDown,
                MarkerStyle = new ChartTrackballMarkerStyle
                {
                    MarkerType = MarkerType.Circle,
                    Color = Color.ParseColor(_viewModel.ChartBackgroundColorHex),
                    StrokeColor = Color.ParseColor(_viewModel.LineColorHex),
                    Height = 6,
                    Width = 6,
                    StrokeWidth = 10
                }
            };

        /// <summary>
        /// Area series bound to the Date and Value properties of each chart item and filled with
        /// the single custom gradient.
        /// </summary>
        private AreaSeries PrepareSeries() =>
            new AreaSeries
            {
                ItemsSource = _viewModel.ChartData,
                XBindingPath = nameof(AreaChartDataItem.Date),
                YBindingPath = nameof(AreaChartDataItem.Value),
                TooltipEnabled = _viewModel.TooltipEnabled,
                EnableAnimation = _viewModel.EnableAnimation,
                StrokeColor = Color.ParseColor(_viewModel.LineColorHex),
                StrokeWidth = _viewModel.LineWidth,
                ColorModel =
                {
                    ColorPalette = ChartColorPalette.Custom,
                    CustomGradientColors = PrepareChartGradientColorCollection()
                }
            };

        private ChartGradientColorCollection PrepareChartGradientColorCollection()
        {
            var gradientStopBottomOfGradient = new ChartGradientStop
            {
                Color = Color.ParseColor(_viewModel.GradientBottomColorWithTransparencyHex),
                Offset = 0f
            };

            var gradientStopTopOfGradient = new ChartGradientStop
            {
                Color = Color.ParseColor(_viewModel.GradientTopColorWithTransparencyHex),
                Offset = 1f
            };

            // Both points share x = 0.5, so the gradient runs vertically between the two offsets,
            // with the bottom colour at stop 0 and the top colour at stop 1.
            var gradientColorTop = new ChartGradientColor
            {
                StartPoint = new PointF(x: 0.5f, y: _gradientOffsetTop),
                EndPoint = new PointF(x: 0.5f, y: _gradientOffsetBottom),
                GradientStops = new ChartGradientStopCollection { gradientStopBottomOfGradient, gradientStopTopOfGradient }
            };

            return new ChartGradientColorCollection { gradientColorTop };
        }

        private Typeface GetTypeface()
        {
            return FontStyle.Regular.GetTypeface();
        }

        private sealed class CustomTrackballBehavior : ChartTrackballBehavior
        {
            protected override void OnTouchDown(float pointX, float pointY)
            {
                _isActivated = true;
                base.OnTouchDown(pointX, pointY);
            }

            /// <summary>
            /// Moves reach the base trackball only between a touch down and a touch up.
            /// </summary>
            protected override void OnTouchMove(float valueX, float valueY)
            {
                if (_isActivated)
                {
                    base.OnTouchMove(valueX, valueY);
                    HideOutOfBoundsTrackballLine(valueX);
                }
            }

            /// <summary>
            /// base.OnTouchUp is not called, and on release the trackball is hidden only when the
            /// release point is outside the plot bounds.
            /// </summary>
            protected override void OnTouchUp(float valueX, float valueY)
            {
                _isActivated = false;
                HideOutOfBoundsTrackballLine(valueX);
            }

            protected override Android.Views.View GetView(ChartSeries series, object data, int index)
            {
                // -2 by -2 means wrap content in both directions. Data that is not an
                // AreaChartDataItem reaches SetUp as null.
                var tooltipView = new CustomTooltipView(Chart.Context)
                {
                    LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(-2, -2)
                };
                tooltipView.SetUp(data as AreaChartDataItem);
                return tooltipView;
            }

            private void HideOutOfBoundsTrackballLine(float valueX)
            {
                // The left bound is the axis line offset plus the plot offset, 16+16=32. The right
                // bound is 20 short of the series clip edge, so with a right edge of 1000 the line
                // hides below 32 or above 980.
                if (valueX < Chart.PrimaryAxis.AxisLineOffset + Chart.PrimaryAxis.PlotOffset ||
                    Chart.SeriesClipRect.Right - 20 < valueX)
                {
                    Hide();
                }
            }
        }
    }
}
