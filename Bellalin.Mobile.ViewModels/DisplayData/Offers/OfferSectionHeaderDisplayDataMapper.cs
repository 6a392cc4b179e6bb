/*
 * Builds the header shown above the offers section. The title text is chosen by parsing the title
 * argument as an offer count. A "view all" link is added only when the stored customer is eligible
 * for marketing, and the link's command comes from the injected command creator.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    using System;
    using Application.Support.Async.Command;
    using Application.Support.Extensions;
    using Models.Customer;
    using Repositories;
    using StringResources;

    public class OfferSectionHeaderDisplayDataMapper : ISectionHeaderDisplayDataMapper
    {
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IOfferSectionHeaderCommandCreator _commandCreator;

        public OfferSectionHeaderDisplayDataMapper(IBasicRepository<Customer> customerRepository, IOfferSectionHeaderCommandCreator commandCreator)
        {
            _customerRepository = customerRepository;
            _commandCreator = commandCreator;
        }

        public HeaderDisplayData GetDisplayData(string title = null, string subtitle = null, string context = null) => new HeaderDisplayData
                                                                                                                        {
                                                                                                                                Title = CreateTitleString(title),
                                                                                                                                Link = GetLink(),
                                                                                                                                Tier = new DisplayDataPriority {Tier = 1000, TierScore = 1000}
                                                                                                                        };

        private string CreateTitleString(string formatSectionData)
        {
            var titleString = OfferStrings.SectionTitleSingleFormat;

            // Any value that parses to an integer other than 1 picks the plural format. "3" or "0"
            // gives the multiple form, while "1", null or non-numeric text keeps the single form.
            if (int.TryParse(formatSectionData, out var offerCount) && offerCount != 1)
            {
                titleString = OfferStrings.SectionTitleMultipleFormat;
            }

            // The original string, not the parsed number, is inserted into whichever format was
            // chosen.
            return string.Format(titleString, formatSectionData);
        }

        private Tuple<string, IAsyncCommand> GetLink()
        {
            Tuple<string, IAsyncCommand> link = null;
            // Blocks the calling thread on the repository task until the customer is loaded, since
            // GetDisplayData is synchronous.
            var customer = _customerRepository.Get<Customer>().Result;

            if (customer.IsEligibleForMarketing())
            {
                var command = _commandCreator.CreateViewOffersCommand();
                link = new Tuple<string, IAsyncCommand>(OfferStrings.LinkViewAll, command);
            }

            // Null when the customer is not eligible, so the header then carries no link.
            return link;
        }
    }
}
