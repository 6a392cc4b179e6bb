/*
 * Fund caveat kinds; None aliases Unknown, the zero default.
 */
namespace Bellalin.Mobile.Models.Pension
{
    public enum Caveats
    {
        Unknown,
        Cash,
        CommercialProperty,
        CommercialPropertyUnderDeferment,
        MoneyMarket,
        SuperMarket,
        WithProfits,
        /// <summary>
        /// Four aliases follow, such as WithProfit, which equals WithProfits.
        /// </summary>
        None = Unknown,
        CommercialPropertyWithDeferment = CommercialPropertyUnderDeferment,
        WithProfit = WithProfits,
        CashFund = Cash
    }
}
