/*
 * Serves policy documents on demand. One call fetches a single document's content through the
 * retrieval service and caches it under a key built from the document id. It reports the outcome
 * only through success or error events on the bus, which carry that key so subscribers can read
 * the content from the result cache. The other call reads the stored document list for a policy
 * from the repository. This class only reads that list and never writes it.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Documents;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.DocumentRetrieval;
using Bellalin.Mobile.Services.DocumentRetrieval.Models;
using Bellalin.Mobile.Application.Support.Threading;
using System.Linq;
using Bellalin.Mobile.Application.Support.Injection;

namespace Bellalin.Mobile.Behaviors.Documents
{
    public class DocumentsBehavior : IDocumentsBehavior
    {
        /// <summary>
        /// Cache key for one document's content; for example, id "42" gives "GetPolicyDocument:42".
        /// The same key is sent in success events.
        /// </summary>
        public const string DocumentCacheKeyFormat = "GetPolicyDocument:{0}";
        private readonly IRepository<PolicyDocuments> _documentRepository;
        private readonly IDocumentsQueryFactory _documentsQueryFactory;
        private readonly IServiceResultCache _serviceResultCache;
        private readonly IDocumentRetrievalService _documentRetrievalService;
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly ServerConfiguration _serverConfiguration;

        public DocumentsBehavior(IRepository<PolicyDocuments> documentRepository,
                                 IDocumentsQueryFactory documentsQueryFactory,
                                 IServiceResultCache serviceResultCache,
                                 IDocumentRetrievalService documentRetrievalService,
                                 IEventBusPublisher eventBusPublisher,
                                 ICancellationTokenSourceProvider cancellationTokenSourceProvider,
                                 ServerConfiguration serverConfiguration)
        {
            _documentRepository = documentRepository;
            _documentsQueryFactory = documentsQueryFactory;
            _serviceResultCache = serviceResultCache;
            _documentRetrievalService = documentRetrievalService;
            _eventBusPublisher = eventBusPublisher;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfiguration = serverConfiguration;
        }

        public async Task GetPolicyDocument(PolicyDocument policyDocument)
        {
            Throw.IfNull(policyDocument, nameof(policyDocument));

            var documentKey = string.Format(DocumentCacheKeyFormat, policyDocument.Id);

            // A cached result means the document has already been downloaded, so success is
            // published at once with no service call.
            if (!_serviceResultCache.HasResult<PolicyDocumentRetrievalResult>(documentKey))
            {
                // The token source is built with the API's default timeout in seconds, its token
                // is passed to the service so the request can be cancelled, and the source is
                // disposed when the block ends.
                using(var cancellationTokenSource = 
                    _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfiguration.Api.DefaultTimeoutSeconds))
                {
                    var policyDocumentRetrievalResult =
                        await _documentRetrievalService.GetPolicyDocument(policyDocument.Id, cancellationTokenSource.Token);

                    // Only a result that holds actual document data is cached. A null result, null
                    // result data or missing document data all count as failure and nothing is
                    // cached, so the next call tries the download again.
                    if (policyDocumentRetrievalResult?.ResultData?.DocumentData != null)
                    {
                        _serviceResultCache.WriteResult(documentKey, policyDocumentRetrievalResult);
                        _eventBusPublisher.PublishEvent(new DocumentRetrievalSuccessEvent(documentKey, policyDocument.FullName));
                    }
                    else
                    {
                        // The error event always carries a generic UnknownError, whatever the
                        // service returned.
                        _eventBusPublisher.PublishEvent(new DocumentRetrievalErrorEvent(new UnknownError()));
                    }
                }
            }
            else
            {
                // Cache hit: the same success event as after a fresh download, so subscribers
                // handle both paths the same way.
                _eventBusPublisher.PublishEvent(new DocumentRetrievalSuccessEvent(documentKey, policyDocument.FullName));
            }
        }

        public async Task<PolicyDocuments> GetPolicyDocuments(string policyNumber)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));

            // The query object comes from the factory, keyed only by policy number.
            var policyDocuments = await _documentRepository.Get<PolicyDocuments>(
                _documentsQueryFactory.GetPolicyDocuments(policyNumber));

            // If the query matches several records, only the first is used.
            var policyDocumentsElement = policyDocuments.FirstOrDefault();

            // When nothing is stored, a placeholder with Error status is returned instead of null.
            // For example, policy "P1" with no stored record gives PolicyNumber "P1" and
            // RetrievalStatus Error.
            return policyDocumentsElement ?? new PolicyDocuments
            {
                PolicyNumber = policyNumber,
                RetrievalStatus = PolicyDocumentRetrievalStatus.Error
            };
        }
    }
}
