/*
 * Selects the tailored offer card layout; an unset value defaults to Full.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    public enum TailoredOfferCardType
    {
        Full,
        SimpleCard
    }
}
