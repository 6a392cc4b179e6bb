using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Customer.Models;

namespace Bellalin.Mobile.Services.Customer.DocumentRetrieval
{
    /// <summary>
    /// Fetches the list of documents held for a policy.
    /// </summary>
    public interface IDocumentsRetrievalService
    {
        Task<ServiceResult<PolicyDocumentListRetrievalResult>> GetPolicyDocumentsListAsync(string policyNumber, CancellationToken cancellationToken);
    }
}
