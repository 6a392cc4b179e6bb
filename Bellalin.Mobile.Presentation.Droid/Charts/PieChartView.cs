/*
 * Configures a Syncfusion pie chart from a chart view model. Initialize stores the model, shows or
 * hides the legend, and builds one pie series bound to the model's chart data through its Name and
 * Value properties. It then colours each slice from that item's own colour string and adds the
 * series to the chart. Initialize is meant to run after construction, and each call adds one more
 * series.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using AndroidX.Core.Content;
using Bellalin.Mobile.Presentation.Charts;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Com.Syncfusion.Charts;

namespace Bellalin.Mobile.Presentation.Droid.Charts
{
	public class PieChartView : SfChart
	{
		const string PieChartXBindingPath = "Name";
		const string PieChartYBindingPath = "Value";

		const float PieChartLegendTextSize = 17.5f;
		const float PieChartAnnotationTextSize = 14f;
		/// <summary>
		/// The fraction of the available space that the pie's radius uses.
		/// </summary>
		const float PieChartCircularCoefficient = 0.8f;

		const float StartAngle = 270f;
		const float EndAngle = 630f;

		const int PieChartLegendIconHeight = 20;
		const int PieChartLegendIconWidth = 20;

		ChartViewModel _viewModel;
		IList<Color> _colorPalette;

		public PieChartView(Context context, IAttributeSet attribute)
			: base(context, attribute)
		{
		}

		public void Initialize(ChartViewModel viewModel)
		{
			_viewModel = viewModel;

			if (_viewModel.ShouldIncludeLegend)
			{
				Legend.Visibility = Com.Syncfusion.Charts.Visibility.Visible;
				Legend.IconHeight = PieChartLegendIconHeight;
				Legend.IconWidth = PieChartLegendIconWidth;
				Legend.DockPosition = ChartDock.Right;
				Legend.LabelStyle.TextSize = PieChartLegendTextSize;
				Legend.LabelStyle.Typeface = Models.FontStyle.DinPro_Regular.GetTypeface();
				Legend.Orientation = ChartOrientation.Vertical;
				Legend.OverflowMode = ChartLegendOverflowMode.Wrap;
			}
			else
			{
				Legend.Visibility = Com.Syncfusion.Charts.Visibility.Invisible;
			}

			// The border colour string is parsed here with Color.ParseColor, so a string it cannot
			// parse throws before the series is added.
			var pieSeries = new PieSeries
			{
				ItemsSource = _viewModel.ChartData,
				XBindingPath = PieChartXBindingPath,
				YBindingPath = PieChartYBindingPath,
				CircularCoefficient = PieChartCircularCoefficient,
				StrokeColor = Color.ParseColor(_viewModel.BorderColor),
				StrokeWidth = _viewModel.BorderWidth,
				EnableAnimation = _viewModel.IsAnimated
			};

			// The palette is built in the same order as ChartData, so slice i gets the colour of
			// item i, and the Custom palette mode makes the chart use these colours.
			PopulateColorPalette();
			pieSeries.ColorModel.ColorPalette = ChartColorPalette.Custom;
			pieSeries.ColorModel.CustomColors = _colorPalette;
			pieSeries.DataMarker.LabelStyle.BackgroundColor = Color.Transparent;
			pieSeries.DataMarker.LabelStyle.TextColor =
				new Color(ContextCompat.GetColor(global::Android.App.Application.Context, Resource.Color.PieChartTextColor));
			pieSeries.DataMarker.LabelStyle.Typeface = Models.FontStyle.DinPro_Black.GetTypeface();
			pieSeries.DataMarker.LabelStyle.TextSize = PieChartAnnotationTextSize;

			// The label style above is set either way, but percentage labels with smart placement
			// outside the slices are enabled only when the model asks for annotations.
			if (viewModel.ShouldAnnotateValues)
			{
				pieSeries.SmartLabelsEnabled = true;
				pieSeries.DataMarkerPosition = CircularSeriesDataMarkerPosition.OutsideExtended;
				pieSeries.DataMarker.LabelContent = LabelContent.Percentage;
				pieSeries.DataMarker.ShowLabel = true;
				// Start 270 and end 630 give a full 360-degree sweep, so the pie stays a complete
				// circle and only its starting angle moves.
				pieSeries.StartAngle = StartAngle;
				pieSeries.EndAngle = EndAngle;
			}

			Series.Add(pieSeries);

			// Requests a redraw so the newly added series is drawn.
			this.Invalidate();
		}

		/// <summary>
		/// Rebuilds the palette from scratch on each call, one colour per chart item, so it never
		/// keeps colours from an earlier model.
		/// </summary>
		void PopulateColorPalette()
		{
			_colorPalette = new List<Color>();

			foreach (var dataItem in _viewModel.ChartData)
			{
				_colorPalette.Add(Color.ParseColor(dataItem.Color));
			}
		}
	}
}
