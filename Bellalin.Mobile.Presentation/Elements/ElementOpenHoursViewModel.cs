/*
 * Carries the rows and the optional day and hour text styles for an open-hours element. The list
 * instance passed in is kept rather than copied, so later changes to it show through here. Both
 * styles stay null when not given.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [SuppressMessage("Microsoft", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [ExcludeFromCodeCoverage]
    public sealed class ElementOpenHoursViewModel : ElementViewModel
    {
        public IList<KeyValuePair<string, string>> DatesWithTimes { get; }
        public ElementTextStyle? DaysStyle { get; }
        public ElementTextStyle? HoursStyle { get; }

        public ElementOpenHoursViewModel(IList<KeyValuePair<string, string>> datesWithTimes,
            ElementTextStyle? daysStyle = null, ElementTextStyle? hoursStyle = null)
        {
            DatesWithTimes = datesWithTimes;
            DaysStyle = daysStyle;
            HoursStyle = hoursStyle;
        }
    }
}
