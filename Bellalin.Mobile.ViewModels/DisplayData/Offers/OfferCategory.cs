/*
 * Offer categories; an unset value defaults to Unknown, the zero member.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    public enum OfferCategory
    {
        Unknown,  
        Insurance,
        Investment,
        Health,
        Retirement,
        All
    }
}
