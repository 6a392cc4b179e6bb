/*
 * Builds the tailored offers area as a header section and an Offers section, both at tier 900,
 * from the offer display data factory. The header is created whenever any offer display data
 * exists. Its text is the number of child items in the first offer carousel, or an empty string
 * when there is no carousel. The Offers section holds only that carousel and exists only when a
 * carousel is found.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;
using IOfferDisplayDataFactory = Bellalin.Mobile.ViewModels.DisplayData.Offers.IOfferDisplayDataFactory;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class TailoredOffersSectionFactory : IDisplaySectionFactory
    {
        readonly IOfferDisplayDataFactory _offerDisplayDataFactory;
        readonly IDisplayDataMapperFactory _displayDataMapperFactory;

        public TailoredOffersSectionFactory(IOfferDisplayDataFactory offerDisplayDataFactory, IDisplayDataMapperFactory displayDataMapperFactory)
        {
            _offerDisplayDataFactory = offerDisplayDataFactory;
            _displayDataMapperFactory = displayDataMapperFactory;
        }

        public async Task<IList<DisplayDataSection>> CreateSection()
        {
            DisplayDataSection section = null;
            DisplayDataSection headerSection = null;

            var displayData = await _offerDisplayDataFactory.GetDisplayData();

            if (displayData.IsNotNullOrEmpty())
            {
                // Only the first carousel item is used; other display data from the factory is not
                // placed in any section.
                var offerCarousel = (OfferCarouselDisplayData)displayData.FirstOrDefault(o => o is OfferCarouselDisplayData);
                // Example: a carousel with 3 child items passes "3" to the header mapper.
                var offerCount = offerCarousel != null ? offerCarousel.ChildDisplayData.Count.ToString() : string.Empty;
                var productSectionHeaderMapper = _displayDataMapperFactory.GetSectionHeaderDisplayDataMapper(DisplayDataSectionType.Offers);

                headerSection = new DisplayDataSection(
                    DisplayDataSectionType.Header,
                    new List<BaseDisplayData> { productSectionHeaderMapper.GetDisplayData(offerCount) },
                    new DisplayDataPriority { Tier = 900 });

                if (offerCarousel != null)
                    section = new DisplayDataSection(
                        DisplayDataSectionType.Offers,
                        new List<BaseDisplayData> { offerCarousel },
                        new DisplayDataPriority { Tier = 900 });
            }

            // Both entries are null when there are no offers, and the offers entry is null when no
            // carousel item is present; callers must skip them.
            return new List<DisplayDataSection>
            {
                headerSection,
                section
            };
        }
    }
}
