/*
 * Splits a policy document list reply into current, future and expired document lists. Each group
 * is copied into its own PolicyDocument list, and the dates are converted along the way.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Customer.DocumentRetrieval
{
    public class PolicyDocumentsResponseMapper : IRestServiceResponseMapper<PolicyDocumentListRetrievalResponse, PolicyDocumentListRetrievalResult>
    {
        public ServiceResult<PolicyDocumentListRetrievalResult> Map(PolicyDocumentListRetrievalResponse response)
        {
            Bellalin.Mobile.Application.Support.Error.Exception.Throw.IfNull(response, nameof(response));

            // Each list starts empty, so a null group in the response gives an empty list instead
            // of null in the result.
            var currentDocuments = new List<PolicyDocument>();
            var futureDocuments = new List<PolicyDocument>();
            var expiredDocuments = new List<PolicyDocument>();

            PopulateDocumentsInCollection(response.CurrentDocuments, currentDocuments);
            PopulateDocumentsInCollection(response.FutureDocuments, futureDocuments);
            PopulateDocumentsInCollection(response.ExpiredDocuments, expiredDocuments);

            return new ServiceResult<PolicyDocumentListRetrievalResult>(new PolicyDocumentListRetrievalResult(currentDocuments, futureDocuments, expiredDocuments));
        }

        /// <summary>
        /// Copies each response document's id, names and type as they are, and converts the expiry
        /// and effective dates with ConvertToDateTime. The order of the response is kept.
        /// </summary>
        private static void PopulateDocumentsInCollection(IEnumerable<DocumentResponse> documentsResponse, ICollection<PolicyDocument> listToPopulate)
        {
            if (documentsResponse != null)
            {
                foreach (var document in documentsResponse)
                {
                    var policyDocument = new PolicyDocument
                    {
                        Id = document.Id,
                        FullName = document.FullName,
                        DocumentName = document.DocumentName,
                        DocumentType = document.DocumentType,
                        ExpiryDate = document.ExpiryDate.ConvertToDateTime(),
                        EffectiveDate = document.EffectiveDate.ConvertToDateTime()
                    };
                    // No filtering or de-duplication happens here, so duplicate documents in the
                    // response appear twice in the list.
                    listToPopulate.Add(policyDocument);
                }
            }
        }

    }
}
