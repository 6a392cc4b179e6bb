/*
 * Pairs a list of display items with the section type that decides how they are shown.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Midlife.Core.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class DisplayDataSection
    {
        public IList<BaseDisplayData> Items { get; }

        public DisplayDataSectionType SectionType { get; }

        public DisplayDataSection(IList<BaseDisplayData> items, DisplayDataSectionType sectionType)
        {
            Items = items;
            SectionType = sectionType;
        }

        /// <summary>
        /// Shallow copy: a new list holding the same item objects, so adding or removing items on
        /// the copy leaves the original's list alone.
        /// </summary>
        public DisplayDataSection Copy() => new DisplayDataSection(new List<BaseDisplayData>(Items), SectionType);
    }
}
