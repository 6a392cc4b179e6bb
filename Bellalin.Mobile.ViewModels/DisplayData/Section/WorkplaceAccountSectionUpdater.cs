/*
 * Moves a workplace platform account's card into the Workplace section when a
 * WorkplacePlatformAccountIdentifiedEvent arrives. The card is built by the product display data
 * factory from the account's secure number, and if that yields nothing the collection is left
 * unchanged. Otherwise any item with the same tag is removed from the Products section. The card
 * is then added in tier order to the existing Workplace section, or a new header and Workplace
 * section pair is created at tier 875 when none exists. A card already present under Workplace is
 * left as it is.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Events;
using AccountModel = Bellalin.Mobile.Models.PlatformAccount.Account;
using CardDisplayDataModel = Bellalin.Mobile.ViewModels.DisplayData.CardDisplayData;
using ProductDisplayDataFactoryInterface = Bellalin.Mobile.ViewModels.DisplayData.Products.IProductDisplayDataFactory;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class WorkplaceAccountSectionUpdater : ISectionUpdater
    {
        readonly ProductDisplayDataFactoryInterface _productDisplayDataFactory;
        readonly IDisplayDataMapperFactory _displayDataMapperFactory;

        public WorkplaceAccountSectionUpdater(IDisplayDataMapperFactory displayDataMapperFactory, ProductDisplayDataFactoryInterface productDisplayDataFactory)
        {
            _displayDataMapperFactory = displayDataMapperFactory;
            _productDisplayDataFactory = productDisplayDataFactory;
        }

        /// <summary>
        /// eventObj must be a WorkplacePlatformAccountIdentifiedEvent; the direct cast throws
        /// InvalidCastException for any other type. All work is synchronous and a completed task is
        /// returned.
        /// </summary>
        public Task PerformUpdate(IDisplayDataSectionCollection sectionCollection, object eventObj)
        {
            var evt = (WorkplacePlatformAccountIdentifiedEvent)eventObj;
            var account = evt.Account;
            var workplaceDisplayData = _productDisplayDataFactory.GetDisplayData(account.SecureAccountNumber);

            if (workplaceDisplayData != null)
            {
                // Removal happens before the Workplace lookup, so a card first listed as a product
                // ends up only under Workplace.
                RemoveOldDisplayData(account.SecureAccountNumber, sectionCollection);

                var workplaceSection = GetWorkplaceSection(sectionCollection.Sections);
                var existingWorkplaceDisplayData = workplaceSection?.Items.ToList().FirstOrDefault(data => data.Tag == account.SecureAccountNumber);

                if (existingWorkplaceDisplayData == null)
                {
                    if (workplaceSection != null)
                    {
                        AddToSection(workplaceDisplayData, workplaceSection, sectionCollection);
                    }
                    else
                    {
                        AddWorkplaceSection(workplaceDisplayData, sectionCollection);
                    }
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Acts only when TrySingle finds the Products section. It removes the first item tagged
        /// with the account number, then removes the whole Products section if that left it empty.
        /// </summary>
        static void RemoveOldDisplayData(string tag, IDisplayDataSectionCollection sectionCollection)
        {
            var sections = sectionCollection.Sections;
            if (sections.TrySingle(out var productSection, s => s.SectionType == DisplayDataSectionType.Products))
            {
                var sectionIndex = sectionCollection.Sections.IndexOf(productSection);
                var itemIndex = productSection.Items.ToList().FindIndex(i => i.Tag == tag);

                if (itemIndex >= 0)
                {
                    sectionCollection.Remove(sectionIndex, itemIndex, productSection.Items[itemIndex]);

                    if (productSection.Items.IsNullOrEmpty())
                    {
                        sectionCollection.Remove(sectionIndex, productSection);
                    }
                }
            }
        }

        static DisplayDataSection GetWorkplaceSection(System.Collections.Generic.IList<DisplayDataSection> sections) => sections.FirstOrDefault(s =>
            s.SectionType == DisplayDataSectionType.Workplace);

        /// <summary>
        /// Inserts before the first item with a greater tier, or at the end. Example: tiers [100,
        /// 300] and a card of tier 200 give index 1.
        /// </summary>
        static void AddToSection(CardDisplayDataModel data, DisplayDataSection section, IDisplayDataSectionCollection sectionCollection)
        {
            var sectionIndex = sectionCollection.Sections.IndexOf(section);
            var itemIndex = section.Items.ToList().FindIndex(i => i.Tier.CompareTo(data.Tier) == 1);
            if (itemIndex == -1)
            {
                itemIndex = section.Items.Count;
            }
            sectionCollection.Add(sectionIndex, itemIndex, data);
        }

        /// <summary>
        /// The header and the Workplace section share priority 875 and are added side by side,
        /// header first.
        /// </summary>
        void AddWorkplaceSection(CardDisplayDataModel data, IDisplayDataSectionCollection sectionCollection)
        {
            var workplaceHeaderMapper = _displayDataMapperFactory.GetSectionHeaderDisplayDataMapper(DisplayDataSectionType.Workplace);
            var priority = new DisplayDataPriority { Tier = 875 };

            var headerSection = new DisplayDataSection(DisplayDataSectionType.Header,
                new List<BaseDisplayData> { workplaceHeaderMapper.GetDisplayData(null) }, priority);

            var workplaceSection = new DisplayDataSection(DisplayDataSectionType.Workplace, new List<BaseDisplayData> { data }, priority);
            // The pair goes before the first section whose tier is below 875, or at the end.
            // Example: tiers [900, 150] give index 1, producing [900, header 875, Workplace 875,
            // 150].
            var sectionCollectionSectionIndex = sectionCollection.Sections.ToList().FindIndex(s => s.Priority.Tier < workplaceSection.Priority.Tier);

            if (sectionCollectionSectionIndex == -1)
            {
                sectionCollectionSectionIndex = sectionCollection.Sections.Count;
            }

            sectionCollection.Add(sectionCollectionSectionIndex, headerSection);
            sectionCollection.Add(sectionCollectionSectionIndex + 1, workplaceSection);
        }
    }
}
