/*
 * Refreshes one product or account card inside an IDisplayDataSectionCollection after its data
 * changes. Each public method searches sections of type Products first and falls back to Workplace
 * sections only when nothing was updated there. Fresh display data comes from the product display
 * data factory, keyed by the secure policy or account number. Existing items are matched by
 * comparing their Tag with that same number. A product card whose tier changed is also moved to
 * sit before the first item with a higher tier.
 */
using Acr.Collections;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using System.Linq;
using AccountModel = Bellalin.Mobile.Models.PlatformAccount.Account;
using CardDisplayDataModel = Bellalin.Mobile.ViewModels.DisplayData.CardDisplayData;
using DisplayDataSectionModel = Bellalin.Mobile.ViewModels.DisplayData.DisplayDataSection;
using ProductDisplayDataFactoryInterface = Bellalin.Mobile.ViewModels.DisplayData.Products.IProductDisplayDataFactory;
using ProductModel = Bellalin.Mobile.Models.Products.Product;

namespace Bellalin.Mobile.ViewModels.DisplayData.Section
{
    public class ProductSectionItemUpdater : IProductSectionItemUpdater
    {
        /// <summary>
        /// Builds the replacement display data; when GetDisplayData returns null, both lookups
        /// below leave the collection unchanged and return false.
        /// </summary>
        readonly ProductDisplayDataFactoryInterface _productDisplayDataFactory;

        public ProductSectionItemUpdater(ProductDisplayDataFactoryInterface productDisplayDataFactory)
        {
            _productDisplayDataFactory = productDisplayDataFactory;
        }

        /// <summary>
        /// Leaves the collection unchanged when the factory yields nothing, or when no Products or
        /// Workplace section holds an item tagged with the product's policy number.
        /// </summary>
        public void UpdateProduct(IDisplayDataSectionCollection sectionCollection, ProductModel product)
        {
            var updateResult = UpdateIndividualProduct(sectionCollection, product, DisplayDataSectionType.Products);

            // Workplace sections are searched only if no Products section had a matching card, so
            // a card present in both kinds is refreshed only under Products.
            if (!updateResult)
            {
                UpdateIndividualProduct(sectionCollection, product, DisplayDataSectionType.Workplace);
            }
        }

        /// <summary>
        /// Mirrors UpdateProduct for accounts, keyed by SecureAccountNumber; a matching account
        /// card is replaced in place and never repositioned by tier.
        /// </summary>
        public void UpdateAccount(IDisplayDataSectionCollection sectionCollection, AccountModel account)
        {
            var updateResult = UpdateIndividualAccount(sectionCollection, account, DisplayDataSectionType.Products);

            if (!updateResult)
            {
                UpdateIndividualAccount(sectionCollection, account, DisplayDataSectionType.Workplace);
            }
        }

        /// <summary>
        /// Returns true when at least one section of the given type held an item tagged with the
        /// account number; every such section is updated, not just the first.
        /// </summary>
        bool UpdateIndividualAccount(IDisplayDataSectionCollection sectionCollection, AccountModel account, DisplayDataSectionType type)
        {
            var updateCheck = false;
            var newAccountDisplayData = _productDisplayDataFactory.GetDisplayData(account.SecureAccountNumber);
            var sectionList = sectionCollection.Sections;

            var accountSections = sectionList.Where(section => section.SectionType == type).ToList();

            // A null from the factory, or no section of this type, ends the method with false and
            // no edits.
            if (newAccountDisplayData != null && !accountSections.IsEmpty())
            {
                foreach (var accountSection in accountSections)
                {
                    var oldAccountDisplayData = accountSection.Items.ToList().FindIndex(data => data.Tag == account.SecureAccountNumber);

                    if (oldAccountDisplayData > -1)
                    {
                        // Update takes positions, so the section's index in the full collection is
                        // looked up rather than its index within the filtered list.
                        var sectionIndexForUpdate = sectionCollection.Sections.IndexOf(accountSection);
                        sectionCollection.Update(sectionIndexForUpdate, oldAccountDisplayData, newAccountDisplayData);
                        updateCheck = true;
                    }
                }
            }

            return updateCheck;
        }

        /// <summary>
        /// Like UpdateIndividualAccount, but a match counts only when the existing item is a
        /// CardDisplayDataModel, because its Tier is compared with the new tier to choose between
        /// replacing in place and moving.
        /// </summary>
        bool UpdateIndividualProduct(IDisplayDataSectionCollection sectionCollection, ProductModel product, DisplayDataSectionType type)
        {
            var updateCheck = false;
            var newProductDisplayData = _productDisplayDataFactory.GetDisplayData(product.SecurePolicyNumber);
            var sectionList = sectionCollection.Sections;

            var productSections = sectionList.Where(section => section.SectionType == type).ToList();

            if (newProductDisplayData != null && !productSections.IsEmpty())
            {
                foreach (var productSection in productSections)
                {
                    var indexOfExistingDisplayData = productSection.Items.ToList().FindIndex(data => data.Tag == product.SecurePolicyNumber);

                    if (indexOfExistingDisplayData > -1 && productSection.Items[indexOfExistingDisplayData] is CardDisplayDataModel oldProductDisplayData)
                    {
                        updateCheck = true;

                        var productsSectionIndex = sectionList.IndexOf(productSection);

                        // The check is on the item count: a section holding just this one item, or
                        // an unchanged tier, keeps the position and only swaps the data.
                        if (oldProductDisplayData.Tier.CompareTo(newProductDisplayData.Tier) == 0 || productSection.Items.Count == 1)
                        //just update displaylist of sections if its at the same tier as before or there is only one section
                        {
                            sectionCollection.Update(productsSectionIndex, indexOfExistingDisplayData, newProductDisplayData);
                        }
                        else
                        {
                            MoveProductToTierLocation(sectionCollection, productSection, newProductDisplayData,
                                productsSectionIndex, indexOfExistingDisplayData);
                        }
                    }
                }
            }

            return updateCheck;
        }

        /// <summary>
        /// Puts the existing card just before the first other item whose tier is greater than the
        /// updated tier, then writes the updated data there. Update must follow Move because it
        /// addresses the item at its new position.
        /// </summary>
        void MoveProductToTierLocation(IDisplayDataSectionCollection sectionCollection, DisplayDataSectionModel productsSection, BaseDisplayData updatedDisplayData,
            int productsSectionIndex, int indexOfExistingDisplayData)
        {
            var newIndexForProductDisplayData = productsSection.Items.ToList().FindIndex(displayData =>
                displayData.Tag != updatedDisplayData.Tag && displayData.Tier.CompareTo(updatedDisplayData.Tier) == 1);

            // Example: tiers [100 (this card, now 250), 200, 300] give a target of 2; the card
            // lies before it, so it stops at 1, giving [200, 250, 300]. Moving up, [100, 200, 300
            // (now 150)] gives target 1, which is used as is.
            var indexToStopAt = indexOfExistingDisplayData < newIndexForProductDisplayData && newIndexForProductDisplayData != 0 ?
                newIndexForProductDisplayData - 1 : newIndexForProductDisplayData; //if we move the existing display data down, we have to compensate for existing display data being removed

            if (indexToStopAt > -1)
            {
                sectionCollection.Move(productsSectionIndex, indexOfExistingDisplayData, indexToStopAt);
                sectionCollection.Update(productsSectionIndex, indexToStopAt, updatedDisplayData);
            }
            else //move to the end
            {
                // No other item has a greater tier, so the card goes to the last position, and the
                // update addresses that same last index.
                sectionCollection.Move(productsSectionIndex, indexOfExistingDisplayData, productsSection.Items.Count - 1);
                sectionCollection.Update(productsSectionIndex, productsSection.Items.Count - 1, updatedDisplayData);
            }
        }

    }
}
