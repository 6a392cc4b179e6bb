/*
 * Appends the policy detail section of a life protection card once its data is known to be
 * sufficient. PopulateDisplayData builds the policy number, sum assured and cover rows, choosing
 * their titles and values from the protection type. It adds them to the card's existing element
 * list, together with an optional trustee chip and a last-day-of-cover line. Two lookup tables map
 * cover type and indexation basis to display strings. A value missing from those tables, or a null
 * sum assured, shows the unavailable text.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Elements.Cards;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public class LifeProductSufficientStatePopulator : ILifeProductSufficientStatePopulator
    {
        private const string TrusteeStatusIconImageName = "icon_chip_information";

        /// <summary>
        /// Only decreasing and level cover have descriptions here; any other cover type falls back
        /// to the unavailable text in GetCoverText.
        /// </summary>
        private static readonly IDictionary<ProtectionCoverType, string> CoverTypeDescriptions = new Dictionary<ProtectionCoverType, string>
                                                                                                  {
                                                                                                      {ProtectionCoverType.DecreasingCover, ProductDisplayDataStrings.ValueDecreasingCover},
                                                                                                      {ProtectionCoverType.LevelCover, ProductDisplayDataStrings.ValueLevelCover}
                                                                                                  };

        /// <summary>
        /// Used instead of the cover type table for the protection types listed in GetCoverText.
        /// </summary>
        private static readonly IDictionary<IndexationChangeBasis, string> IndexationChangeBasisDescriptions = new Dictionary<IndexationChangeBasis, string>
                                                                                                               {
                                                                                                                   {IndexationChangeBasis.Decreasing, ProductDisplayDataStrings.ValueDecreasing},
                                                                                                                   {IndexationChangeBasis.Increasing, ProductDisplayDataStrings.ValueIncreasing},
                                                                                                                   {IndexationChangeBasis.Level, ProductDisplayDataStrings.ValueLevel}
                                                                                                               };

        /// <summary>
        /// This method appends to displayData.Elements with Add, so the list must already exist;
        /// LifeProductDisplayDataMapper creates it and adds the title group before calling here.
        /// </summary>
        public void PopulateDisplayData(CardDisplayData displayData, ProtectionProduct product)
        {
            var policyDetailElements = new List<ElementViewModel>
                                       {
                                           new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitlePolicyNumber, product.PolicyNumber, false),
                                           new ElementCardTitleValueViewModel(GetSumAssuredTitle(product.ProtectionType), GetSumAssuredText(product.SumAssured), false),
                                           new ElementCardTitleValueViewModel(ProductDisplayDataStrings.TitleCover, GetCoverText(product), false)
                                       };

            // The last day of cover is formatted with the same product date format that
            // TimelineElementMapper uses, then placed into its label format string.
            var dateOfLastCoverFormatted = string.Format(ProductDisplayDataStrings.ValueLastDayOfCoverFormat, DateTimeValueConverter.GetProductFormattedDate(product.LastDateOfCover));

            // The trustee chip is added before the detail group, so when present it appears
            // between the title group and the policy details.
            if (product.IsUnderTrust)
            {
                displayData.Elements.Add(new ElementCardImageTextViewModel(ProductCardStrings.TrusteeStatusText, TrusteeStatusIconImageName));
            }

            displayData.Elements.Add(new ElementCardGroupViewModel(policyDetailElements, GroupLayoutDirection.Vertical));
            // The last-cover line is added after the detail group, so it is always the final
            // element this method contributes.
            displayData.Elements.Add(new ElementTextViewModel(dateOfLastCoverFormatted));
        }

        private string GetSumAssuredTitle(ProtectionType protectionType)
        {
            // These six protection types title the amount as a cover amount; every other type uses
            // the sum assured title.
            return protectionType == ProtectionType.PhiLifeTerm ||
                   protectionType == ProtectionType.PhiCriticalIllness ||
                   protectionType == ProtectionType.PhiFamilyCriticalIllness ||
                   protectionType == ProtectionType.PhiHospital ||
                   protectionType == ProtectionType.PhiTermWithDeath ||
                   protectionType == ProtectionType.PhiCriticalIllnessWithDeath
                       ? ProductDisplayDataStrings.TitleCoverAmount
                       : ProductDisplayDataStrings.TitleSumAssured;
        }

        private string GetSumAssuredText(decimal? sumAssured)
        {
            // A null sum assured shows the unavailable text instead of a currency string.
            return sumAssured.HasValue ? sumAssured.Value.ToCurrencyString() : ProductDisplayDataStrings.ValueUnavailable;
        }

        private string GetCoverText(ProtectionProduct product)
        {
            string coverText;
            // This list matches the one in GetSumAssuredTitle minus PhiHospital, so a hospital
            // policy gets the cover amount title but takes its cover text from CoverType.
            if (product.ProtectionType == ProtectionType.PhiTermWithDeath ||
                product.ProtectionType == ProtectionType.PhiCriticalIllness ||
                product.ProtectionType == ProtectionType.PhiLifeTerm ||
                product.ProtectionType == ProtectionType.PhiCriticalIllnessWithDeath ||
                product.ProtectionType == ProtectionType.PhiFamilyCriticalIllness)
            {
                // TryGetValue leaves coverText null when the key is missing, and the fallback
                // below turns that into the unavailable text; for example, an indexation basis
                // other than Decreasing, Increasing or Level shows as unavailable.
                IndexationChangeBasisDescriptions.TryGetValue(product.IndexationChangeBasis, out coverText);
            }
            else
            {
                CoverTypeDescriptions.TryGetValue(product.CoverType, out coverText);
            }

            return coverText ?? ProductDisplayDataStrings.ValueUnavailable;
        }
    }
}
