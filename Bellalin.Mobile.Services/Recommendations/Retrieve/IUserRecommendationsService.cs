/*
 * Declares one cancellable call returning recommendations inside a service result.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Recommendations.Retrieve
{
    /// <summary>
    /// Fetches recommendations for the customer.
    /// </summary>
    public interface IUserRecommendationsService
    {
        /// <summary>
        /// The integer sets how many recommendations the caller asks for.
        /// </summary>
        Task<ServiceResult<UserRecommendationsResult>> GetCustomerRecommendations(int recommendationsRequired, CancellationToken cancellationToken);
    }
}
