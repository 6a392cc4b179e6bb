using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    /// <summary>
    /// Header of the propositions section: the fixed "more for you" title, with the subtitle given.
    /// </summary>
    public class PropositionSectionHeaderDisplayDataMapper : ISectionHeaderDisplayDataMapper
    {
        public HeaderDisplayData GetDisplayData(string title = null, string subtitle = null, string context = null) =>
            new BasicSectionHeaderDisplayDataMapper().GetDisplayData(PropositionStrings.SectionTitleMoreForYou, subtitle);
    }
}
