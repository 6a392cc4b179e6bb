/*
 * Declares one asynchronous lookup that returns a ServiceResult.
 */
using Bellalin.Mobile.Services.Customer.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Customer.SubscriptionRetrieval
{
    /// <summary>
    /// Fetches a subscription by its number.
    /// </summary>
    public interface ISubscriptionRetrievalService
    {
        /// <summary>
        /// Takes the subscription number as a plain string.
        /// </summary>
        Task<ServiceResult<SubscriptionRetrievalResult>> GetSubscription(string subscriptionNumber, CancellationToken cancellationToken);
    }
}
