/*
 * Declares one asynchronous fetch returning a ServiceResult.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Messages.Models;

namespace Bellalin.Mobile.Services.Messages
{
    /// <summary>
    /// Fetches the customer's inbox messages.
    /// </summary>
    public interface ICustomerMessagesService
    {
        /// <summary>
        /// Takes only a cancellation token, so the customer is not named in the call.
        /// </summary>
        Task<ServiceResult<CustomerMessagesResult>> GetCustomerMessages(CancellationToken cancellationToken);
    }
}
