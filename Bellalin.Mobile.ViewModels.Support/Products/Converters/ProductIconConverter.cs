/*
 * Chooses an icon image name for a product from its ProductType string, grouping many types into a
 * small set of icons such as financial, health, home and life. Two protection types need a second
 * look: LifeProtection inspects the protection subtype, and PureProtection searches the display
 * name for title strings that the display name converter also uses. Anything unrecognised,
 * including a null ProductType, falls to the minimum-data icon.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    public class ProductIconConverter : IProductIconConverter
    {
        public string GetProductIcon(Product product)
        {
            // Matching is exact and case-sensitive, so spelling matters, including the space in
            // "Investment Account"; a null string reaches the default branch rather than throwing.
            switch (product.ProductType)
            {
                case "Annuity":
                case "FLAnnuity":
                case "HeritageEndowment":
                case "Endowment":
                case "FLEndowment":
                case "EquityRelease":
                case "IncomeDrawdown":
                // IncomeProtection gets the financial icon here, matching how PureProtection
                // treats a name containing the income protection title.
                case "IncomeProtection":
                case "Investment Account":
                case "InvestmentBond":
                case "FLInvestmentBond":
                case "GeneralInvestmentAccount":
                case "Pension":
                case "HeritagePension":
                case "FLPension":
                case "SIPP":
                case "StocksAndSharesISA":
                case "FLSavingsWholeOfLife":
                case "FLStocksAndSharesISA":
                    return ProductIconImageNames.ImageNameFinancial;

                case "CriticalIllness":
                case "CorporateMedicalInsurance":
                case "FamilyPersonalAccident":
                case "FamilyProtection":
                case "CancerEssentials":
                case "PhysioEssentials":
                case "HospitalCashPlan":
                case "PrivateMedicalInsurance":
                case "TotsToTeens":
                    return ProductIconImageNames.ImageNameHealth;

                case "Home":
                case "DistinctHome":
                case "HomeRepair":
                    return ProductIconImageNames.ImageNameHome;

                case "AccidentalDeath":
                case "HealthcareProtection":
                case "ParentLifeCover":
                case "Protection":
                case "FLProtection":
                case "HeritageProtectionDpaFull":
                case "WholeOfLife":
                case "FLWholeOfLife":
                    return ProductIconImageNames.ImageNameLife;

                case "Motor":
                case "DistinctMotor":
                    return ProductIconImageNames.ImageNameMotor;

                case "Travel":
                    return ProductIconImageNames.ImageNameTravel;

                case "Breakdown":
                    return ProductIconImageNames.ImageNameBreakDown;

                case "Pet":
                    return ProductIconImageNames.ImageNamePet;

                case "Motorcycle":
                    return ProductIconImageNames.ImageNameMotorCycle;

                case "FamilyEssentials":
                    return ProductIconImageNames.ImageNameFamily;

                case "PureProtection":
                case "FLPureProtection":
                    return GetPureProtectionIcon(product);

                case "LifeProtection":
                    return GetLifeProtectionIcon(product);

                default:
                    // Reached by unknown types as well as by null, so the method returns a name
                    // for every input.
                    return ProductIconImageNames.ImageNameMinimumData;
            }
        }

        /// <summary>
        /// The account is not read, so every account shows the financial icon.
        /// </summary>
        public string GetAccountIcon(Account account) => ProductIconImageNames.ImageNameFinancial;

        private string GetLifeProtectionIcon(Product product)
        {
            // Starts from the fallback, so any product that is not a ProtectionProduct, or has
            // another ProtectionType, returns the minimum-data icon.
            var icon = ProductIconImageNames.ImageNameMinimumData;
            if (product is ProtectionProduct protectionProduct)
            {
                // Only these two exact values are checked, so for example CriticalIllnessPremium
                // still yields the minimum-data icon here.
                if (protectionProduct.ProtectionType == ProtectionType.CriticalIllness)
                {
                    icon = ProductIconImageNames.ImageNameHealth;
                }
                else if (protectionProduct.ProtectionType == ProtectionType.SimpleLifeInsurance)
                {
                    icon = ProductIconImageNames.ImageNameLife;
                }
            }
            return icon;
        }

        private string GetPureProtectionIcon(Product product)
        {
            var icon = ProductIconImageNames.ImageNameMinimumData;
            // The checks run in order and the first hit wins: a name containing both the critical
            // illness and life insurance titles gets the health icon. Because the search terms are
            // ProductTitleStrings titles, changing their text changes which icon a product
            // receives.
            if (product.DisplayName.CaseInsensitiveContains(ProductTitleStrings.CriticalIllness,
                System.StringComparison.CurrentCultureIgnoreCase))
            {
                icon = ProductIconImageNames.ImageNameHealth;
            }
            else if (product.DisplayName.CaseInsensitiveContains(ProductTitleStrings.IncomeProtection,
                System.StringComparison.CurrentCultureIgnoreCase))
            {
                icon = ProductIconImageNames.ImageNameFinancial;
            }
            else if (product.DisplayName.CaseInsensitiveContains(ProductTitleStrings.LifeInsurance,
                System.StringComparison.CurrentCultureIgnoreCase))
            {
                icon = ProductIconImageNames.ImageNameLife;
            }
            return icon;
        }
    }
}
