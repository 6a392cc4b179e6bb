using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// Header of the propositions section: the fixed "more for you" title, with the subtitle given.
    /// </summary>
    public class PropositionSectionHeaderDisplayDataMapper : ISectionHeaderDisplayDataMapper
    {
        public HeaderDisplayData GetDisplayData(string title = null, string subtitle = null, string context = null)
        {
            return new HeaderDisplayData
            {
                Title = PropositionStrings.SectionTitleMoreForYou,
                Subtitle = subtitle,
                Tier = new DisplayDataPriority { Tier = DisplayDataPriority.Highest, TierScore = DisplayDataPriority.Highest }
            };
        }
    }
}
