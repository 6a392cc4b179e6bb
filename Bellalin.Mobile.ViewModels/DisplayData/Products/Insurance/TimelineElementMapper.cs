/*
 * Turns a start and end date into a dated timeline element. The progress value comes from the
 * date-time progress calculator for the two dates. Each end label is the product-formatted date
 * placed into its start or end label format string.
 */
using System;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class TimelineElementMapper : ITimelineElementMapper
    {
        private readonly IDateTimeProgressCalculator _dateTimeProgressCalculator;

        public TimelineElementMapper(IDateTimeProgressCalculator dateTimeProgressCalculator)
        {
            _dateTimeProgressCalculator = dateTimeProgressCalculator;
        }

        public ElementTimelineViewModel GetTimelineElement(DateTime startDate, DateTime endDate)
        {
            return GetTimelineElementViewModel(startDate, endDate);
        }

        private ElementTimelineViewModel GetTimelineElementViewModel(DateTime startDate, DateTime endDate)
        {
            // Progress is worked out from the raw dates before any formatting, so the labels and
            // the progress value stay independent of each other.
            var progress = _dateTimeProgressCalculator.CalculateProgress(startDate, endDate);
            var startDateString = FormatDateString(ProductDisplayDataStrings.LabelFormatStart, startDate);
            var endDateString = FormatDateString(ProductDisplayDataStrings.LabelFormatEnd, endDate);

            return new ElementTimelineViewModel(startDateString, endDateString, progress, TimelineStyle.Dated);
        }

        /// <summary>
        /// Both labels go through this method, so the start and end dates share one date format and
        /// differ only by their surrounding format string.
        /// </summary>
        private string FormatDateString(string dateStringFormat, DateTime dateTime)
        {
            var formattedDate = DateTimeValueConverter.GetProductFormattedDate(dateTime);
            return string.Format(dateStringFormat, formattedDate);
        }
    }
}
