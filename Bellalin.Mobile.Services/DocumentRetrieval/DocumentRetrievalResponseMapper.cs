/*
 * Supplies the byte-array mapping that the generic REST result factory needs for policy documents.
 * DocumentRetrievalService builds its successful results itself from the response bytes and uses
 * the factory only for exceptions.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Services.DocumentRetrieval.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.DocumentRetrieval
{
    [ExcludeFromCodeCoverage]
    public class DocumentRetrievalResponseMapper : IRestServiceResponseMapper<byte[], PolicyDocumentRetrievalResult>
    {
        public ServiceResult<PolicyDocumentRetrievalResult> Map(byte[] response)
            => new ServiceResult<PolicyDocumentRetrievalResult>(new PolicyDocumentRetrievalResult(null));
    }
}
