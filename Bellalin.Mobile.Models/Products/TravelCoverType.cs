/*
 * Travel cover kinds with five aliases; Annual and MultiTrip both equal AnnualMultiTrip.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum TravelCoverType
    {
        Unknown,
        Single,
        AnnualMultiTrip,
        TravelPrestige,
        Annual = AnnualMultiTrip,
        None = Unknown,
        Prestige = TravelPrestige,
        SingleTrip = Single,
        MultiTrip = AnnualMultiTrip
    }
}
