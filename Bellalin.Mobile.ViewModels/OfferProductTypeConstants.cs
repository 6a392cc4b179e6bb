/*
 * Gathers the offer product type names as string constants. Most values separate words with
 * underscores, as in "Stocks_Shares_Isa", while the identifiers drop them; MultiCar is an
 * exception and has no underscore in either. Because these are const, their values are copied into
 * each calling assembly at compile time, so a changed value takes effect only once callers are
 * rebuilt. The class is excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels
{
    /// <summary>
    ///     Constants relate to the different type of different product that is offered from offers endpoint from API
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class OfferProductTypeConstants
    {
        public const string Health = "Health";
        public const string Car = "Car";
        public const string MultiCar = "MultiCar";
        public const string Home = "Home";
        public const string Pension = "Pension";
        public const string StocksSharesIsa = "Stocks_Shares_Isa";
        public const string InvestmentAccount = "Investment_Account";
        public const string EquityRelease = "Equity_Release";
        public const string IncomeDrawdown = "Income_Drawdown";
        public const string Annuity = "Annuity";
        public const string PersonalAccident = "Personal_Accident";
        public const string IncomeProtection = "Income_Protection";
        public const string CancerEssentials = "Cancer_Essentials";
        public const string PhysioEssentials = "Physio_Essentials";
        public const string Pet = "Pet";
        public const string Breakdown = "Breakdown";
        public const string Response = "Response";
        public const string Life = "Life";
        public const string CriticalIllness = "Critical_Illness";
        public const string Travel = "Travel";
        public const string FreeParentLife = "Free_Parent_Life";
        public const string Van = "Van";
        public const string Norravo = "Norravo";
    }
}
