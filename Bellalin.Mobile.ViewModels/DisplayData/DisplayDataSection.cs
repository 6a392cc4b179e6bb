/*
 * A section of display data whose type, item list and priority are fixed when it is built.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class DisplayDataSection
    {
        public DisplayDataSectionType SectionType { get; }

        public IList<BaseDisplayData> Items { get; }

        public DisplayDataPriority Priority { get; }

        public DisplayDataSection(DisplayDataSectionType sectionType, IList<BaseDisplayData> items, DisplayDataPriority priority)
        {
            SectionType = sectionType;
            Items = items;
            Priority = priority;
        }

        /// <summary>
        /// The copy gets a new list holding the same item objects, so inserts or removals on it
        /// leave the source list untouched, while the priority object is shared by both.
        /// </summary>
        public DisplayDataSection Copy() => new DisplayDataSection(SectionType, new List<BaseDisplayData>(Items), Priority);
    }
}
