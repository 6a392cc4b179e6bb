/*
 * Fetches new business offers asynchronously and looks up one Recommendation by identifier
 * synchronously.
 */
using Bellalin.Mobile.Models.Recommendations;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.NewBusiness
{
    public interface INewBusinessOffersBehavior
    {
        Task<NewBusinessOffersResult> GetNewBusinessOffers();

        Recommendation GetOfferForIdentifier(string identifier);
    }
}
