/*
 * Declares one asynchronous download that returns a ServiceResult.
 */
using Bellalin.Mobile.Services.DocumentRetrieval.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.DocumentRetrieval
{
    /// <summary>
    /// Downloads one policy document.
    /// </summary>
    public interface IDocumentRetrievalService
    {
        /// <summary>
        /// Takes a document id, not a policy number; IDocumentsRetrievalService lists documents by
        /// policy number.
        /// </summary>
        Task<ServiceResult<PolicyDocumentRetrievalResult>> GetPolicyDocument(string documentId, CancellationToken cancellationToken);
    }
}
