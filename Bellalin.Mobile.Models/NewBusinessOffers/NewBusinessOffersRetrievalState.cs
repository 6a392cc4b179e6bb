/*
 * Offer retrieval states; Loading is zero, so the default reads as loading.
 */
namespace Bellalin.Mobile.Models.NewBusinessOffers
{
    public enum NewBusinessOffersRetrievalState
    {
        Loading,
        NotPermitted,
        Permitted,
        Unavailable,
        Empty,
        Failed,
        NotRetrieved,
        Retrieved
    }
}
