using System.Threading.Tasks;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.Behaviors.TailoredOffers
{
    /// <summary>
    /// Reads and clears the stored tailored offers.
    /// </summary>
    public interface ITailoredOffersBehavior
    {
        Task ClearTailoredOffers();

        Task<Recommendation> GetTailoredOfferForIdentifier(string creativeId);
    }
}
