/*
 * Renders the date and value of one area chart item inside an inflated tooltip layout. The
 * constructor inflates the layout into this LinearLayout and caches its two labels, and SetUp then
 * fills them from the data item, so SetUp relies on that lookup having already run.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Presentation.Charts;

namespace Bellalin.Mobile.Presentation.Droid.Charts
{
	public class CustomTooltipView : LinearLayout
	{
		const string DateTimeFormat = "MMM yyyy";
		
		TextView _labelDate;
		TextView _labelValue;

		public CustomTooltipView(Context context)
			: base(context)
		{
			Initialize(context);
		}

		public void SetUp(AreaChartDataItem dataItem)
		{
			// The date is shown as an abbreviated month name and four-digit year in the current
			// culture, then upper-cased.
			_labelDate.Text = dataItem.Date.ToString(DateTimeFormat).ToUpper();
			// The value is formatted as currency with two decimals using the en-GB culture,
			// whatever the device culture is.
			_labelValue.Text = dataItem.Value.ToCurrencyString(2, "en-GB");
		}

		void Initialize(Context context)
		{
			var layoutResId = Resource.Layout.custom_tooltip;

			Inflate(context, layoutResId, this);

			_labelDate = FindViewById<TextView>(Resource.Id.LabelDate);
			_labelValue = FindViewById<TextView>(Resource.Id.LabelValue);
		}
	}
}
