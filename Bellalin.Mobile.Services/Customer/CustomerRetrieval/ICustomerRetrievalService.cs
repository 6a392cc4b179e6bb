/*
 * Declares one asynchronous call whose outcome comes wrapped in a ServiceResult.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Customer.Models;

namespace Bellalin.Mobile.Services.Customer.CustomerRetrieval
{
    /// <summary>
    /// Fetches the signed-in customer's record.
    /// </summary>
    public interface ICustomerRetrievalService
    {
        /// <summary>
        /// queryType defaults to None, so a caller that omits it asks for the record without a
        /// query.
        /// </summary>
        Task<ServiceResult<CustomerRetrievalResult>> GetCustomer(CancellationToken cancellationToken, QueryType queryType = QueryType.None);
    }
}
