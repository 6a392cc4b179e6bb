/*
 * Keeps the stored document lists for a customer's policies in line with the server, driven by bus
 * events. After a customer is retrieved, it goes through that customer's motor, home, travel and
 * pension products one at a time. For each it marks the policy NotStarted, fetches its document
 * list when the product is eligible, overwrites the record with an Error or Success result and
 * publishes a matching event. After logout it deletes every stored document record.
 * DocumentsBehavior later reads these records by policy number.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Customer.DocumentRetrieval;
using Bellalin.Mobile.Services.Customer.Models;
using System.Linq;
using System.Collections.Generic;

namespace Bellalin.Mobile.Behaviors.Documents
{
    public class DocumentsRetrievalBackgroundBehavior : IBackgroundBehavior
    {
        /// <summary>
        /// Handles returned by the two bus subscriptions made in AttachToBus.
        /// </summary>
        private IDisposable _performSyncSubscriptionToken;
        private IDisposable _performLogoutActionsSubscriptionToken;
        private readonly IDocumentsRetrievalService _documentsRetrievalService;
        private readonly IDocumentRetrievalErrorConverter _documentRetrievalErrorConverter;
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly IRepository<PolicyDocuments> _documentRepository;

        public DocumentsRetrievalBackgroundBehavior(IDocumentsRetrievalService documentsRetrievalService,
            IDocumentRetrievalErrorConverter documentRetrievalErrorConverter,
            IEventBusPublisher eventBusPublisher,
            IRepository<PolicyDocuments> documentRepository)
        {
            _documentsRetrievalService = documentsRetrievalService;
            _documentRetrievalErrorConverter = documentRetrievalErrorConverter;
            _eventBusPublisher = eventBusPublisher;
            _documentRepository = documentRepository;
        }

        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
            // Each customer retrieval starts a full document refresh for that customer's products.
            _performSyncSubscriptionToken =
                eventBus.ConnectAsyncSequence<CustomerRetrievalSuccessEvent>(OnMatchingCustomerRetrievalSuccessEvent);

            _performLogoutActionsSubscriptionToken =
                eventBus.ConnectAsyncSequence<LogoutSuccessEvent>(OnMatchingLogoutSuccessEvent);
        }

        private async Task OnMatchingLogoutSuccessEvent(LogoutSuccessEvent logoutSuccessEvent)
        {
            // Removes the stored document records for every policy, so no list from the ended
            // session remains.
            await _documentRepository.RemoveAll<PolicyDocuments>();
        }

        private async Task OnMatchingCustomerRetrievalSuccessEvent(
            CustomerRetrievalSuccessEvent customerRetrievalSuccessEvent)
        {
            // Null when the event, its customer or the product list is null; the next check treats
            // null and empty alike and does nothing.
            var productsToRetrieveDocumentsFor = GetProductsToRetrieveDocumentsFor(customerRetrievalSuccessEvent);            
            
            if (productsToRetrieveDocumentsFor.IsNotNullOrEmpty())
            {
                foreach (var product in productsToRetrieveDocumentsFor)
                {
                    // Each policy is first written with only its number and NotStarted status
                    // before any request is made.
                    await _documentRepository.Update(new PolicyDocuments
                    {
                        PolicyNumber = product.SecurePolicyNumber,
                        RetrievalStatus = PolicyDocumentRetrievalStatus.NotStarted
                    });

                    var cancellationTokenSource = new CancellationTokenSource();
                    ServiceResult<PolicyDocumentListRetrievalResult> serviceResultData = null;

                    // Eligible products are home and motor products that are not the canary
                    // variant, plus all travel and pension products. For a canary home or motor
                    // product no request is made, serviceResultData stays null, and the record is
                    // left at NotStarted with no event.
                    if ((product is HomeProduct homeProduct && !homeProduct.IsCanaryVariant()) ||
                        (product is MotorProduct motorProduct && !motorProduct.IsCanaryVariant()) ||
                        product is TravelProduct || product is PensionProduct)
                        serviceResultData =
                            await _documentsRetrievalService.GetPolicyDocumentsListAsync(product.SecurePolicyNumber,
                                cancellationTokenSource.Token);

                    // No service call was made, so nothing more is done for this product.
                    if (serviceResultData != null)
                    {
                        if (serviceResultData?.Error != null)
                        {
                            // On failure the record is overwritten with Error status and no
                            // document lists.
                            await _documentRepository.Update(new PolicyDocuments
                            {
                                //Clear any previously store records on failed attempts
                                PolicyNumber = product.SecurePolicyNumber,
                                RetrievalStatus = PolicyDocumentRetrievalStatus.Error
                            });

                            // The service error is converted to the app's error model before it is
                            // published.
                            var error = _documentRetrievalErrorConverter.Convert(serviceResultData.Error);
                            _eventBusPublisher.PublishEvent(new DocumentsRetrievalErrorEvent(error));
                        }
                        else
                        {
                            var resultData = serviceResultData?.ResultData;

                            //Save the last Document Retrievial in the event we're online but can't
                            //download the policy documents
                            var documents = new PolicyDocuments
                            {
                                RetrievalStatus = PolicyDocumentRetrievalStatus.Success,
                                PolicyNumber = product.SecurePolicyNumber,
                                CurrentDocuments = resultData.CurrentDocuments,
                                FutureDocuments = resultData.FutureDocuments,
                                ExpiredDocuments = resultData.ExpiredDocuments
                            };

                            // The Success record replaces the NotStarted one written above for the
                            // same policy number.
                            await _documentRepository.Update(documents);

                            // One success event is published per successful product, so a customer
                            // with three eligible policies can raise three success events in turn.
                            _eventBusPublisher.PublishEvent(new DocumentsRetrievalSuccessEvent
                            {
                                CurrentDocuments = documents.CurrentDocuments,
                                FutureDocuments = documents.FutureDocuments,
                                ExpiredDocuments = documents.ExpiredDocuments
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only the four product types that can have documents. Because of the
        /// null-conditional chain, the result is null rather than an empty list when the event,
        /// customer or products are null.
        /// </summary>
        private static IList<Product> GetProductsToRetrieveDocumentsFor(CustomerRetrievalSuccessEvent customerRetrievalSuccessEvent)
            => customerRetrievalSuccessEvent
                ?.Customer
                ?.Products
                ?.Where(p => p is MotorProduct || p is HomeProduct || p is TravelProduct || p is PensionProduct)
                .ToList();
    }
}
