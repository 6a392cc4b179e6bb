/*
 * Declares a mapper that builds a timeline element from a start date and an end date.
 */
using System;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public interface ITimelineElementMapper
    {
        ElementTimelineViewModel GetTimelineElement(DateTime startDate, DateTime endDate);
    }
}
