/*
 * Builds section header data from an optional title and subtitle, always at the highest tier and
 * score, so under DisplayDataPriority ordering it sorts ahead of any lower-priority data.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public class BasicSectionHeaderDisplayDataMapper : ISectionHeaderDisplayDataMapper
    {
        public HeaderDisplayData GetDisplayData(string title = null, string subtitle = null, string context = null)
        {
            return new HeaderDisplayData
            {
                Title = title,
                Subtitle = subtitle,
                Tier = new DisplayDataPriority { Tier = DisplayDataPriority.Highest, TierScore = DisplayDataPriority.Highest }
            };
        }
    }
}
