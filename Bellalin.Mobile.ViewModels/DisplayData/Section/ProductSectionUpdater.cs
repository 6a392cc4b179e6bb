/*
 * Reacts to app events by adjusting the Products and Workplace sections of a display data
 * collection. Product retrieval events, whether aborted or successful, refresh one product card
 * through the item updater. A photo verification status change refreshes every DPA-locked product
 * and account of the stored customer. A compiled pension snapshot list inserts a snapshot card,
 * and events of any other type leave the collection untouched.
 */
using System;
using System.Linq;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.DisplayData.HighPriorityPropositions;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class ProductSectionUpdater : ISectionUpdater
    {
        readonly IBasicRepository<Customer> _customerRepository;
        readonly IProductSectionItemUpdater _productSectionItemUpdater;
        readonly ILazyResolver _lazyResolver;

        public ProductSectionUpdater(IBasicRepository<Customer> customerRepository, IProductSectionItemUpdater productSectionItemUpdater, ILazyResolver lazyResolver)
        {
            _customerRepository = customerRepository;
            _productSectionItemUpdater = productSectionItemUpdater;
            _lazyResolver = lazyResolver;
        }

        /// <summary>
        /// Dispatches on the runtime type of eventObj; the branches are exclusive and are checked
        /// in this order.
        /// </summary>
        public async Task PerformUpdate(IDisplayDataSectionCollection sectionCollection, object eventObj)
        {
            if (eventObj is ProductRetrievalAbortedEvent productRetrievalAbortedEvent)
            {
                // The aborted event carries only the policy number, so the product is looked up
                // from the stored customer, while the success event below carries the product
                // itself.
                var customer = await _customerRepository.Get<Customer>();
                var product = customer.Products.FirstOrDefault(p => p.SecurePolicyNumber == productRetrievalAbortedEvent.SecurePolicyNumber);

                _productSectionItemUpdater.UpdateProduct(sectionCollection, product);
            }
            else if (eventObj is ProductRetrievalSuccessEvent productRetrievalSuccessEvent)
            {
                _productSectionItemUpdater.UpdateProduct(sectionCollection, productRetrievalSuccessEvent.Product);
            }
            else if (eventObj is PhotoVerificationStatusChangedEvent)
            {
                await HandleOnPhotoVerificationStatusChangedEvent(sectionCollection);
            }
            else if (eventObj is PensionSnapshotListCompiledEvent)
            {
                // Both sections are looked up first; the Workplace section takes precedence as the
                // target for the snapshot card.
                var productSection = sectionCollection.Sections.FirstOrDefault(i => i.SectionType == DisplayDataSectionType.Products);
                var workplaceSection = sectionCollection.Sections.FirstOrDefault(i => i.SectionType == DisplayDataSectionType.Workplace);

                // The mapper is resolved by the key "Snapshot", and its card is built before
                // checking whether any insertion will happen.
                IHighPriorityPropositionDisplayDataMapper snapshotCardDisplayDataMapper = _lazyResolver.Resolve<IHighPriorityPropositionDisplayDataMapper>("Snapshot");
                var snapshotCardData = await snapshotCardDisplayDataMapper.GetDisplayData();

                // Insertion into Workplace is skipped when that section already holds an item
                // whose tier value is 825.
                if (workplaceSection != null &&
                    workplaceSection.Items.ToList().Exists(i => i.Tier.Tier == 825) == false)
                {
                    var workplaceSectionIndex = sectionCollection.Sections.IndexOf(workplaceSection);
                    // The card is placed before the first item whose tier is greater than the
                    // card's own tier.
                    var indexToInsertSnapshotCard =
                        workplaceSection.Items.ToList().FindIndex(i => i.Tier.CompareTo(snapshotCardData.Tier) == 1);

                    sectionCollection.Add(workplaceSectionIndex, indexToInsertSnapshotCard, snapshotCardData, notifyListener: true);
                }
                else if (workplaceSection == null && productSection != null &&
                         productSection.Items.ToList().Exists(i => i.Tier.Tier == 825) == false)
                {
                    var productSectionIndex = sectionCollection.Sections.IndexOf(productSection);
                    var indexToInsertSnapshotCard =
                        productSection.Items.ToList().FindIndex(i => i.Tier.CompareTo(snapshotCardData.Tier) == 1);

                    sectionCollection.Add(productSectionIndex, indexToInsertSnapshotCard, snapshotCardData, notifyListener: true);
                }
            }
        }

        /// <summary>
        /// A null customer, or null product and account lists, propagate through the
        /// null-conditional chains as a null list, which the IsNotNullOrEmpty checks then skip.
        /// </summary>
        async Task HandleOnPhotoVerificationStatusChangedEvent(IDisplayDataSectionCollection sectionCollection)
        {
            var customer = await _customerRepository.Get<Customer>();
            // Only the products that GetDpaLockedProducts returns for the customer's DPA level are
            // refreshed.
            var products = customer?.Products?.GetDpaLockedProducts(customer.CustomerDpaLevel);

            if (products.IsNotNullOrEmpty())
            {
                foreach (var product in products)
                {
                    _productSectionItemUpdater.UpdateProduct(sectionCollection, product);
                }
            }

            // Accounts come from the customer's MyMoneyAccounts and are refreshed one by one after
            // all products.
            var accounts = customer?.PlatformAccounts?.MyMoneyAccounts?.GetDpaLockedAccounts(customer.CustomerDpaLevel);

            if (accounts.IsNotNullOrEmpty())
            {
                foreach (var account in accounts)
                {
                    _productSectionItemUpdater.UpdateAccount(sectionCollection, account);
                }
            }
        }
    }
}
