/*
 * Turns a product, group account or plain account into a title for the support screens.
 * Convert(Product) first looks its ProductType up in a fixed table. On a miss,
 * DetermineProductTitle tries the spaced "Investment Account" type, then the protection type set
 * (handing off to the subclass's GetProtectionTitle), then the home and motor variant checks. A
 * product that matches none of these gets null from the base Convert. Every group account gets one
 * fixed title and every other account gets another.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using ProductStrings = Bellalin.Mobile.ViewModels.Support.Products.Cards.ProductStrings;
using Bellalin.Mobile.ViewModels.DisplayData.StringResources;

namespace Bellalin.Mobile.ViewModels.Support.Products.Converters
{
    /// <summary>
    /// Builds support-screen titles. A fixed ProductType table is checked first; subclasses supply
    /// only the title for protection products.
    /// </summary>
    public abstract class SupportItemTitleConverter : ISupportItemTitleConverter
    {
        /// <summary>
        /// This class calls it only when ProductType is one of the three strings in
        /// ProtectionProductTypes. None of those are keys in ProductTypeTitle, so an override
        /// receives them whatever the product's class, and its result, null included, is returned
        /// unchanged.
        /// </summary>
        protected abstract string GetProtectionTitle(Product product);

        /// <summary>
        /// For example, ProductType "Pet" gets ProductStrings.Pet straight from the table, while
        /// "Motor" on a MotorProduct misses the table and goes on to the variant checks.
        /// </summary>
        public virtual string Convert(Product product)
        {
            Throw.IfNull(product, nameof(product));

            string title;
            // A table hit wins over every type check below, so a HomeProduct or MotorProduct whose
            // ProductType is in the table never reaches the variant logic.
            if (!ProductTypeTitle.TryGetValue(product.ProductType, out title))
            {
                // A null ProductType never gets here, because Dictionary.TryGetValue throws
                // ArgumentNullException on a null key.
                title = DetermineProductTitle(product);
            }

            return title;
        }
        
        public string Convert(GroupAccount groupAccount) => ProductStrings.InvestmentPortfolio;
        
        public string Convert(Account account) => ProductTitleStrings.MyMoneyAccountProduct;

        /// <summary>
        /// Returns null when no rule matches, so callers must handle a missing title.
        /// </summary>
        private string DetermineProductTitle(Product product)
        {
            string title = null;

            // This is an exact, case-sensitive match, so only this spelling with the space returns
            // the display name; "GeneralInvestmentAccount" has already been matched by the table.
            if (product.ProductType == "Investment Account")
            {
                title = product.DisplayName;
            }
            else if (IsProtectionProduct(product))
            {
                // Membership is decided by ProductType string, not by the ProtectionProduct class.
                title = GetProtectionTitle(product);
            }
            else if (product is HomeProduct homeProduct)
            {
                title = GetHomeProductTitle(homeProduct);
            }
            else if (product is MotorProduct motorProduct)
            {
                // For example, a MotorProduct with ProductType "Motor" that is neither variant
                // gets ProductStrings.Motor, while one with "DistinctMotor" already took its title
                // from the table.
                title = GetMotorProductTitle(motorProduct);
            }

            return title;
        }

        private static string GetMotorProductTitle(MotorProduct motorProduct)
        {
            string result;

            // The BellalinPlus check runs first, so a product that passes both variant checks gets
            // the BellalinPlus title rather than null.
            if (motorProduct.IsBellalinPlusVariant())
            {
                result = ProductStrings.BellalinPlusMotor;
            }
            else if (motorProduct.IsCanaryVariant())
            {
                // Canary variants deliberately get no title; null is passed back to the caller.
                result = null;
            }
            else
            {
                result = ProductStrings.Motor;
            }

            return result;
        }

        private static string GetHomeProductTitle(HomeProduct homeProduct)
        {
            string result;

            if (homeProduct.IsBellalinPlusVariant())
            {
                result = ProductStrings.BellalinPlusHome;
            }
            else if (homeProduct.IsCanaryVariant())
            {
                // Gives the same null result as the motor canary case, and Convert passes it on to
                // the caller unchanged.
                result = null;
            }
            else
            {
                result = ProductStrings.Home;
            }

            return result;
        }

        /// <summary>
        /// Throws if ProductType is null, because HashSet.Contains rejects neither null, but the
        /// earlier Dictionary.TryGetValue in Convert throws ArgumentNullException on a null key
        /// first.
        /// </summary>
        private static bool IsProtectionProduct(Product product)
            => ProtectionProductTypes.Contains(product.ProductType);

        /// <summary>
        /// Keys use the default case-sensitive comparer, so "pension" misses and falls through to
        /// DetermineProductTitle. Several types share one title: for example, "HospitalCashPlan"
        /// and "TotsToTeens" both give ProductStrings.PersonalAccident.
        /// </summary>
        private static readonly IDictionary<string, string> ProductTypeTitle =
            new Dictionary<string, string>
            {
                {"HeritageEndowment", ProductStrings.Endowment},
                {"InvestmentBond", ProductStrings.InvestmentBond},
                {"StocksAndSharesISA", ProductStrings.Isa},
                {"GeneralInvestmentAccount", ProductStrings.InvestmentAccount},
                {"SIPP", ProductStrings.Sipp},
                {"Annuity", ProductStrings.Annuity},
                {"EquityRelease", ProductStrings.EquityRelease},
                {"HeritagePension", ProductStrings.Pension},
                {"Pension", ProductStrings.Pension},
                {"IncomeDrawdown", ProductStrings.IncomeDrawdown},
                {"PrivateMedicalInsurance", ProductStrings.PrivateHealth},
                {"Breakdown", ProductStrings.Breakdown},
                {"Pet", ProductStrings.Pet},
                {"DistinctMotor", ProductStrings.DistinctMotor},
                {"DistinctHome", ProductStrings.DistinctHome},
                {"Motorcycle", ProductStrings.Motorcycle},
                {"CorporateMedicalInsurance", ProductStrings.CorporatePrivateMedical},
                {"AccidentalDeath", ProductStrings.PersonalAccident},
                {"AccidentalPermanentInjury", ProductStrings.PersonalAccident},
                {"HospitalCashPlan", ProductStrings.PersonalAccident},
                {"TotsToTeens", ProductStrings.PersonalAccident},
                {"FamilyProtection", ProductStrings.PersonalAccident},
                {"FamilyPersonalAccident", ProductStrings.PersonalAccident},
                {"FamilyEssentials", ProductStrings.HealthcareFamilyEssentials},
                {"CancerEssentials", ProductStrings.HealthcareCancerEssentials},
                {"PhysioEssentials", ProductStrings.HealthcarePhysioEssentials},
                {"Travel", ProductStrings.Travel},
                {"HealthcareProtection", ProductStrings.IncomeProtection},
                {"IncomeProtection", ProductStrings.IncomeProtection},
                {"HomeRepair", ProductStrings.Response}
            };

        /// <summary>
        /// "FLProtection" and "PureProtection" are not in this set or the table, so the base
        /// Convert returns null for them unless the product is a HomeProduct or MotorProduct.
        /// </summary>
        private static readonly ISet<string> ProtectionProductTypes = new HashSet<string>
        {
            "HeritageProtectionDpaFull",
            "Protection",
            "LifeProtection"
        };
    }
}
