/*
 * Refreshes the messages section of an existing section collection in place. It resolves the
 * highest-priority message factory lazily by name and builds a fresh section from it. It then
 * replaces the current messages section at its position, or inserts the new one in tier order.
 * When the factory returns no messages section, the collection is left unchanged, and the event
 * object is never read.
 */
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Injection;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class CustomerMessageSectionUpdater : ISectionUpdater
    {
        private readonly ILazyResolver _lazyResolver;

        public CustomerMessageSectionUpdater(ILazyResolver lazyResolver)
        {
            _lazyResolver = lazyResolver;
        }

        public async Task PerformUpdate(IDisplayDataSectionCollection sectionCollection, object eventObj)
        {
            var customerMessageDisplaySectionFactory = _lazyResolver.Resolve<IDisplaySectionFactory>(nameof(CustomerMessageHighestPrioritySectionFactory));
            var customerMessagesSection = await customerMessageDisplaySectionFactory.CreateSection();
            // Null entries are skipped. SingleOrDefault throws if the factory returns more than
            // one messages section.
            var newMessageSection = customerMessagesSection?.SingleOrDefault(section => section != null && section.SectionType == DisplayDataSectionType.Messages);

            var displayDataSections = sectionCollection.Sections;

            if (newMessageSection != null)
            {
                var messagesSection = displayDataSections.FirstOrDefault(s => s.SectionType == DisplayDataSectionType.Messages);

                if (messagesSection == null)
                {
                    // The new section goes before the first section with a lower tier, which keeps
                    // the sections in descending tier order. For example, with tiers [1000, 150] a
                    // new 950 section gives index 1 and lands between them. If no tier is lower,
                    // FindIndex returns -1 and the section is appended at the end.
                    var index = displayDataSections.ToList().FindIndex(s => s.Priority.Tier < newMessageSection.Priority.Tier);
                    var sectionIndexToAdd = index > -1 ? index : displayDataSections.Count;
                    sectionCollection.Add(sectionIndexToAdd, newMessageSection, true);
                }
                else
                {
                    // Replacing at the same index keeps the messages section where it already sits
                    // in the list.
                    var indexOfMessagesSection = displayDataSections.IndexOf(messagesSection);
                    sectionCollection.Update(indexOfMessagesSection, newMessageSection, true);
                }
            }
        }
    }
}
