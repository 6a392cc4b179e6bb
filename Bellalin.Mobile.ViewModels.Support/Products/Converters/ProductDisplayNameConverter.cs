/*
 * Turns a product or account into the title shown for it. Products go through an ordered chain:
 * subtype checks for investment, pension, protection and group products, then a lookup by exact
 * runtime type, then a lookup by the ProductType string, and finally the product's own
 * DisplayName. The two lookup tables are static and shared by all instances. Employer names are
 * folded into title formats where one is present.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    public class ProductDisplayNameConverter : IProductDisplayNameConverter
    {
        public string GetProductDisplayName(Product product)
        {
            string result;
            // Subtype checks run before the tables, so a product matching one of these four types
            // never reaches the lookups; for a type that passes more than one check, the order of
            // the checks decides which branch wins.
            if (product is InvestmentProduct)
            {
                result = GetEmployerFormattedTitle(product.EmployerName,
                    ProductTitleStrings.InvestmentBondEmployerFormat, ProductTitleStrings.InvestmentBond);
            }
            else if (product is PensionProduct)
            {
                // An IncomeDrawdown pension ignores the employer and gets the fixed drawdown
                // title.
                result = product.ProductType == "IncomeDrawdown"
                    ? ProductTitleStrings.IncomeDrawdown
                    : GetEmployerFormattedTitle(product.EmployerName, ProductTitleStrings.PensionEmployerFormat,
                        ProductTitleStrings.Pension);
            }
            else if (product is ProtectionProduct protectionProduct)
            {
                result = GetTitleForProtectionProduct(protectionProduct);
            }
            else if (product is GroupProduct groupProduct)
            {
                result = GetTitleForNorravoGroupProducts(groupProduct);
            }
            else if (!TypeToDisplayName.TryGetValue(product.GetType(), out result) &&
                     !ProductTypeToDisplayName.TryGetValue(product.ProductType, out result))
            {
                // Last resort is whatever name the product itself carries, unchecked.
                result = product.DisplayName;
            }
            return result;
        }

        /// <summary>
        /// Same fallback chain as the general overload minus the subtype checks. Because
        /// BellalinOnlineMotorProduct is in the type table, the first lookup decides it.
        /// </summary>
        public string GetProductDisplayName(BellalinOnlineMotorProduct product)
        {
            string result;
            if (!TypeToDisplayName.TryGetValue(product.GetType(), out result) &&
                !ProductTypeToDisplayName.TryGetValue(product.ProductType, out result))
            {
                result = product.DisplayName;
            }
            return result;
        }

        public string GetAccountDisplayName(GroupAccount groupAccount)
        {
            // Only a Norravo account with a blank name gets the fixed Norravo title; other group
            // accounts return DisplayName as is, even when blank.
            return groupAccount is NorravoGroupAccount && groupAccount.DisplayName.IsNullOrWhitespace()
                ? ProductTitleStrings.Norravo
                : groupAccount.DisplayName;
        }

        /// <summary>
        /// The account argument is not read, so every account gets the same title.
        /// </summary>
        public string GetAccountDisplayName(Account account) => ProductTitleStrings.MyMoneyAccountProduct;

        private string GetEmployerFormattedTitle(string employerName, string nameFormat, string defaultName)
        {
            // The format receives the employer name as argument 0; when IsNotNullOrWhitespace
            // fails, defaultName is returned unformatted.
            return employerName.IsNotNullOrWhitespace() ? string.Format(nameFormat, employerName) : defaultName;
        }

        private string GetTitleForProtectionProduct(ProtectionProduct product)
        {
            switch (product.ProtectionType)
            {
                case ProtectionType.CriticalIllness:
                // Both critical illness variants share one title.
                case ProtectionType.CriticalIllnessPremium:
                    return ProductTitleStrings.CriticalIllness;
                case ProtectionType.AlpsLifeInsurance:
                    return ProductTitleStrings.AlpsSimpleLifeInsurance;
                // Any other ProtectionType falls back to the general life insurance title.
                default:
                    return ProductTitleStrings.LifeInsurance;
            }
        }

        private string GetTitleForNorravoGroupProducts(GroupProduct product)
        {
            var productType = product.ProductType;
            var displayName = product.DisplayName;
            var personalizedAccountName = product.PersonalizedAccountName;

            switch (productType)
            {
                case "StocksAndSharesISA":
                    return ProductTitleStrings.NorravoIsa;
                case "GeneralInvestmentAccount":
                    // A personalized name wins when non-empty; this uses the empty test rather
                    // than the whitespace test used elsewhere in this class.
                    return personalizedAccountName.IsNotNullOrEmpty()
                        ? personalizedAccountName
                        : ProductTitleStrings.NorravoGeneralInvestment;
                default:
                    // Group products of other types keep their own DisplayName unchanged.
                    return displayName;
            }
        }

        /// <summary>
        /// Keyed by exact runtime type, so a subclass of a listed type is not found here; both
        /// motor product types map to the same title.
        /// </summary>
        private static readonly IDictionary<System.Type, string> TypeToDisplayName =
            new Dictionary<System.Type, string>
            {
                {typeof(AnnuityProduct), ProductTitleStrings.Annuity},
                {typeof(BellalinOnlineMotorProduct), ProductTitleStrings.MotorInsurance},
                {typeof(BulkPurchaseAnnuityProduct), ProductTitleStrings.BulkPurchaseAnnuity},
                {typeof(HomeProduct), ProductTitleStrings.HomeInsurance},
                {typeof(MotorProduct), ProductTitleStrings.MotorInsurance},
                {typeof(PrivateHealthInsuranceProduct), ProductTitleStrings.PrivateHealthInsurance},
                {typeof(ResponseProduct), ProductTitleStrings.HeatingAndBoiler},
                {typeof(TravelProduct), ProductTitleStrings.TravelInsurance}
            };

        /// <summary>
        /// Keys are compared case-sensitively with the default string comparer. Several keys share
        /// a title, e.g. HealthcareProtection and IncomeProtection both give the income protection
        /// title.
        /// </summary>
        private static readonly IDictionary<string, string> ProductTypeToDisplayName =
            new Dictionary<string, string>
            {
                {"AccidentalDeath", ProductTitleStrings.AccidentalDeath},
                {"AccidentalPermanentInjury", ProductTitleStrings.AccidentalPermanentInjury},
                {"Breakdown", ProductTitleStrings.Breakdown},
                {"CorporateMedicalInsurance", ProductTitleStrings.PrivateHealthInsurance},
                {"DistinctHome", ProductTitleStrings.DistinctHome},
                {"DistinctMotor", ProductTitleStrings.DistinctMotor},
                {"EquityRelease", ProductTitleStrings.EquityRelease},
                {"FamilyPersonalAccident", ProductTitleStrings.FamilyPersonalAccident},
                {"FamilyProtection", ProductTitleStrings.PersonalAccident},
                {"CancerEssentials", ProductTitleStrings.HealthcareCancerEssentials},
                {"FamilyEssentials", ProductTitleStrings.HealthcareFamilyEssentials},
                {"PhysioEssentials", ProductTitleStrings.HealthcarePhysioEssentials},
                {"HealthcareProtection", ProductTitleStrings.IncomeProtection},
                {"HospitalCashPlan", ProductTitleStrings.HospitalCashPlan},
                {"IncomeProtection", ProductTitleStrings.IncomeProtection},
                {"Motorcycle", ProductTitleStrings.Motorcycle},
                {"Pet", ProductTitleStrings.Pet},
                {"TotsToTeens", ProductTitleStrings.TotsToTeens}
            };
    }
}
