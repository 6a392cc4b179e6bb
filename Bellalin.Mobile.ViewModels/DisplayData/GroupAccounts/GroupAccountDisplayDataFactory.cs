/*
 * Builds card display data for a customer's group accounts, either for all of them or for one
 * chosen by account number. Both public methods load the customer synchronously from the
 * repository, gather its GroupProduct items once and pass each account with those products to a
 * shared private builder. The builder keeps the products whose number matches the account and gets
 * an account-specific mapper from the mapper factory. It then points the card's elements at the
 * account number and sets the card's loading flag.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts
{
    public class GroupAccountDisplayDataFactory : IGroupAccountDisplayDataFactory
    {
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IDisplayDataMapperFactory _displayDataMapperFactory;

        public GroupAccountDisplayDataFactory(IBasicRepository<Customer> customerRepository,
            IDisplayDataMapperFactory displayDataMapperFactory)
        {
            _customerRepository = customerRepository;
            _displayDataMapperFactory = displayDataMapperFactory;
        }

        /// <summary>
        /// Returns an empty list, never null, when there is no customer or it has no group
        /// accounts; accounts that yield no card are skipped, so the list can be shorter than
        /// GroupAccounts.
        /// </summary>
        public IList<CardDisplayData> GetDisplayData()
        {
            List<CardDisplayData> displayDataList = new List<CardDisplayData>();

            // Reading Result blocks the caller until the repository task finishes.
            Customer customer = _customerRepository.Get<Customer>().Result;
            if (customer != null && customer.GroupAccounts.IsNotNullOrEmpty())
            {
                List<GroupProduct> groupProducts = customer.Products
                    .OfType<GroupProduct>()
                    .ToList();

                foreach (GroupAccount groupAccount in customer.GroupAccounts)
                {
                    CardDisplayData mappedDisplayData = CreateGroupAccountDisplayData(groupAccount, groupProducts);
                    if (mappedDisplayData != null)
                    {
                        displayDataList.Add(mappedDisplayData);
                    }
                }
            }

            return displayDataList;
        }

        /// <summary>
        /// Returns null when there is no customer, when it has no group accounts, when TrySingle
        /// finds no account whose AccountNumber equals tag, or when that account yields no card.
        /// </summary>
        public CardDisplayData GetDisplayData(string tag)
        {
            CardDisplayData mappedDisplayData = null;

            Customer customer = _customerRepository.Get<Customer>().Result;
            if (customer != null && customer.GroupAccounts.IsNotNullOrEmpty() &&
                customer.GroupAccounts.TrySingle(out GroupAccount groupAccount, a => a.AccountNumber == tag))
            {
                List<GroupProduct> groupProducts = customer.Products
                    .OfType<GroupProduct>()
                    .ToList();

                mappedDisplayData = CreateGroupAccountDisplayData(groupAccount, groupProducts);
            }

            return mappedDisplayData;
        }

        /// <summary>
        /// The Ishares test sits inside the product filter, so an Ishares account matches no
        /// products and yields null, as does an account with no product carrying its number.
        /// Example: non-Ishares account A1 with products A1, A1 and B2 hands the mapper the two A1
        /// products.
        /// </summary>
        private CardDisplayData CreateGroupAccountDisplayData(GroupAccount groupAccount,
            IList<GroupProduct> groupProducts)
        {
            CardDisplayData mappedDisplayData = null;

            List<GroupProduct> matchingGroupProducts = groupProducts
                .Where(p => p.AccountNumber == groupAccount.AccountNumber &&
                            groupAccount.AccountType != GroupAccountType.Ishares)
                .ToList();

            if (matchingGroupProducts.IsNotNullOrEmpty())
            {
                IGroupAccountDisplayDataMapper displayDataMapper =
                    _displayDataMapperFactory.GetGroupAccountDisplayDataMapper(groupAccount);
                mappedDisplayData = displayDataMapper.GetDisplayData(groupAccount, matchingGroupProducts);
                SetMappedDisplayDataElements(groupAccount.AccountNumber, mappedDisplayData);
                mappedDisplayData.IsLoading = !groupAccount.IsLoadingCompleted;
            }

            return mappedDisplayData;
        }

        /// <summary>
        /// Sets DataContext to the account number on each element whose DataContext differs from
        /// it; null or empty Elements leave the card unchanged.
        /// </summary>
        private void SetMappedDisplayDataElements(string accountNumber, CardDisplayData mappedDisplayData)
        {
            if (mappedDisplayData.Elements.IsNotNullOrEmpty()
                && mappedDisplayData.Elements.Any(e => e.DataContext != accountNumber))
            {
                IEnumerable<ElementViewModel> elements = mappedDisplayData.Elements
                    .Where(e => e.DataContext != accountNumber);
                foreach (ElementViewModel element in elements)
                {
                    element.DataContext = accountNumber;
                }
            }
        }
    }
}
