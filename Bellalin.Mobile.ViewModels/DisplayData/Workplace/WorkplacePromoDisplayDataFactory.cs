/*
 * Builds the workplace promotion carousel from the stored corporate configuration. The
 * configuration is read from the repository, and each DigitalGp or Wellbeing promotion in it
 * becomes an offer card. A card combines fixed resource strings, an image URL under the server's
 * content base URL, and a tap command from the command creator. The cards are wrapped in one
 * display data object with a fixed tier of 250.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Models.Configuration.Corporate;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.DisplayData.Workplace
{
    public class WorkplacePromoDisplayDataFactory : IWorkplacePromoDisplayDataFactory
    {
        /// <summary>
        /// Its ContentBaseUrl is the base that each card's relative image path is joined to.
        /// </summary>
        private readonly ServerConfiguration _serverConfig;
        private readonly IWorkplaceDisplayDataCommandCreator _workplaceDisplayDataCommandCreator;
        /// <summary>
        /// The configuration is fetched again on every GetPromoDisplayData call, so each call
        /// reflects the repository's current value.
        /// </summary>
        private readonly IBasicRepository<CorporateConfiguration> _corporateConfigurationRepository;

        public WorkplacePromoDisplayDataFactory(ServerConfiguration serverConfig, IWorkplaceDisplayDataCommandCreator workplaceDisplayDataCommandCreator, IBasicRepository<CorporateConfiguration> corporateConfigurationRepository)
        {
            _serverConfig = serverConfig;
            _workplaceDisplayDataCommandCreator = workplaceDisplayDataCommandCreator;
            _corporateConfigurationRepository = corporateConfigurationRepository;
        }

        public WorkplacePromoDisplayData GetPromoDisplayData()
        {
            // Returns null rather than an empty carousel when no DigitalGp or Wellbeing promotions
            // exist, so callers must handle null.
            var childDisplayData = GetChildDisplayData(GetCorporateConfiguration());

            if (!childDisplayData.Any())
            {
                return null;
            }

            // Each call builds a new display data object with a new priority of tier 250 around
            // the cards just created.
            return new WorkplacePromoDisplayData
            {
                ChildDisplayData = childDisplayData,
                Tier = new DisplayDataPriority { Tier = 250 }
            };
        }

        /// <summary>
        /// This returns null on every call, so callers get no wellbeing library display data from
        /// this factory.
        /// </summary>
        public BaseDisplayData GetWellbeingLibraryDisplayData()
        {
            return null;
        }

        private IList<SingleProductOfferDisplayData> GetChildDisplayData(CorporateConfiguration corporateConfiguration)
        {
            var cards = new List<SingleProductOfferDisplayData>();
            // A null configuration produces an empty list, which leads to a null result above.
            if (corporateConfiguration != null)
            {
                // One card is added per matching promotion, in configuration order; duplicate
                // promotion types produce duplicate cards, and other types are skipped.
                foreach (var corporatePromotion in corporateConfiguration.Promotions)
                {
                    // Profile is read for each matching promotion, so a configuration with
                    // matching promotions and a null Profile throws here.
                    if (corporatePromotion.PromotionType == CorporatePromotionType.DigitalGp)
                    {
                        // Profile.Name is passed to the command as the company name.
                        cards.Add(CreateDigitalGpCard(corporateConfiguration.Profile.Name));
                    }
                    else if (corporatePromotion.PromotionType == CorporatePromotionType.Wellbeing)
                    {
                        cards.Add(CreateWellbeingCard(corporateConfiguration.Profile.Name));
                    }
                }
            }
            return cards;
        }

        private CorporateConfiguration GetCorporateConfiguration()
        {
            // This blocks the calling thread until the repository's asynchronous Get completes,
            // and any exception it raises surfaces here.
            return _corporateConfigurationRepository.Get<CorporateConfiguration>().GetAwaiter().GetResult();
        }

        /// <summary>
        /// The DigitalGpTitle string serves as both the card headline and the title handed to the
        /// tap command.
        /// </summary>
        private SingleProductOfferDisplayData CreateDigitalGpCard(string companyName)
        {
            return new SingleProductOfferDisplayData
            {
                Headline = WorkplaceStrings.DigitalGpTitle,
                Summary = WorkplaceStrings.DigitalGpSubTitle,
                ImageUrl = UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, WorkplaceStrings.DigitalGpUrl).AbsoluteUri,
                ButtonText = WorkplaceStrings.FindOutMore,
                DisplayDataTappedCommand = _workplaceDisplayDataCommandCreator.CreateDigitalGpViewDetailsCommand(companyName, WorkplaceStrings.DigitalGpTitle)
            };
        }

        /// <summary>
        /// This mirrors the DigitalGp card, with the Wellbeing strings and the command creator's
        /// Wellbeing command instead.
        /// </summary>
        private SingleProductOfferDisplayData CreateWellbeingCard(string companyName)
        {
            return new SingleProductOfferDisplayData
            { Headline = WorkplaceStrings.WellbeingTitle,
                Summary = WorkplaceStrings.WellbeingSubTitle,
                ImageUrl = UriConcatenator.CreateUri(_serverConfig.ContentBaseUrl, WorkplaceStrings.WellbeingUrl).AbsoluteUri,
                ButtonText = WorkplaceStrings.FindOutMore,
                DisplayDataTappedCommand = _workplaceDisplayDataCommandCreator.CreateWellbeingViewDetailsCommand(companyName, WorkplaceStrings.WellbeingTitle)
            };
        }
    }
}
