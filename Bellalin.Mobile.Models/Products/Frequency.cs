/*
 * Payment frequencies defaulting to Unknown; Annually aliases Yearly and FourWeekly aliases
 * LunarMonthly.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum Frequency
    {
        Unknown,
        Monthly,
        Quarterly,
        Termly,
        HalfYearly,
        Yearly,
        LunarMonthly,
        BiAnnually,
        Fortnightly,
        Weekly,
        Annually = Yearly,
        FourWeekly = LunarMonthly,
    }
}
