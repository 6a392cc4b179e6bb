/*
 * Produces group-account cards for the stored customer. It loads the customer synchronously from
 * the repository and keeps only its group products. For each account, it asks the mapper factory
 * for a mapper and builds the card. It then stamps each top-level element's data context with the
 * account number and sets the card's loading flag from the account. Both public entry points share
 * this private build path: the list version maps every account, the tagged version a single one.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using System.Linq;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts
{
    public class NorravoGroupAccountDisplayDataFactory : INorravoGroupAccountDisplayDataFactory
    {
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IDisplayDataMapperFactory _displayDataMapperFactory;

        public NorravoGroupAccountDisplayDataFactory(
            IBasicRepository<Customer> customerRepository,
            IDisplayDataMapperFactory displayDataMapperFactory)
        {
            _customerRepository = customerRepository;
            _displayDataMapperFactory = displayDataMapperFactory;
        }

        public IList<CardDisplayData> GetDisplayData()
        {
            var displayData = new List<CardDisplayData>();

            // Waits synchronously for the repository result before any mapping starts.
            var customer = _customerRepository.Get<Customer>().Result;
            // No customer or no group accounts yields an empty list rather than null.
            if (customer != null && customer.NorravoGroupAccounts.IsNotNullOrEmpty())
            {
                // Group products are filtered once and shared by every account's card; each card
                // later keeps only its own.
                var groupProducts = customer.Products.OfType<GroupProduct>().ToList();
                
                foreach (var norravoGroupAccount in customer.NorravoGroupAccounts)
                {
                    var cardDisplayData = CreateNorravoGroupAccountDisplayData(norravoGroupAccount, groupProducts);
                    displayData.Add(cardDisplayData);
                }
            }

            return displayData;
        }

        /// <summary>
        /// Rebuilds a single card by tag, which is the account number the mapper sets as the card's
        /// Tag. Returns null when there is no customer or no group accounts, or when TrySingle
        /// yields no account with that number.
        /// </summary>
        public CardDisplayData GetDisplayData(string tag)
        {
            CardDisplayData displayData = null;

            var customer = _customerRepository.Get<Customer>().Result;
            if (customer != null && customer.NorravoGroupAccounts.IsNotNullOrEmpty() &&
                customer.NorravoGroupAccounts.TrySingle(out var norravoGroupAccount, a => a.AccountNumber == tag))
            {
                var groupProducts = customer.Products.OfType<GroupProduct>().ToList();
                displayData = CreateNorravoGroupAccountDisplayData(norravoGroupAccount, groupProducts);
            }

            return displayData;
        }

        private CardDisplayData CreateNorravoGroupAccountDisplayData(
            NorravoGroupAccount norravoGroupAccount, List<GroupProduct> groupProducts)
        {
            // Example: with group products for accounts A, A and B, the card for A receives two
            // products and the card for B one; an account with no products gets an empty list.
            var products = groupProducts.Where(p => p.AccountNumber == norravoGroupAccount.AccountNumber).ToList();
            // The mapper is chosen per account, so different accounts may be rendered by different
            // mappers.
            var displayDataMapper = _displayDataMapperFactory.GetGroupAccountDisplayDataMapper(norravoGroupAccount);
            var mappedDisplayData = displayDataMapper.GetDisplayData(norravoGroupAccount, products);
            SetMappedDisplayDataElements(norravoGroupAccount.AccountNumber, mappedDisplayData);
            // Set after mapping, so it overrides any value already on the card: an account whose
            // loading is not completed always shows as loading.
            mappedDisplayData.IsLoading = !norravoGroupAccount.IsLoadingCompleted;

            return mappedDisplayData;
        }

        /// <summary>
        /// Only the top-level Elements are visited, so elements nested inside a group element keep
        /// their own DataContext. Elements that already carry the account number are left
        /// unchanged.
        /// </summary>
        private void SetMappedDisplayDataElements(string accountNumber, CardDisplayData mappedDisplayData)
        {
            if (mappedDisplayData.Elements.IsNotNullOrEmpty()
                && mappedDisplayData.Elements.Any(e => e.DataContext != accountNumber))
            {
                var incorrectElements = mappedDisplayData.Elements.Where(e => e.DataContext != accountNumber);
                foreach (var incorrectElement in incorrectElements)
                {
                    incorrectElement.DataContext = accountNumber;
                }
            }
        }
    }
}
