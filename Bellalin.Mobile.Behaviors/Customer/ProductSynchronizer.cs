/*
 * Fetches every stored product not yet marked synchronized, one policy at a time, under one
 * timeout token. On success the fetched product replaces the stored one. On failure the stored
 * product stays unsynchronized and only out-of-hours details are recorded on it. Each outcome goes
 * into a SyncPoliciesResult, and a missing customer or an empty pending list gives an empty
 * result. The background behavior uses the failure list to decide whether to retry, and it calls
 * AbortSync once retries run out.
 */
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Customer.PolicyRetrieval;
using Bellalin.Mobile.Services.Errors;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer
{
    public class ProductSynchronizer : IProductSynchronizer
    {
        private readonly IPolicyRetrievalService _policyRetrievalService;
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;

        public ProductSynchronizer(IPolicyRetrievalService policyRetrievalService, 
                                   IBasicRepository<Models.Customer.Customer> customerRepository,
                                   IEventBusPublisher eventPublisher,
                                   ICancellationTokenSourceProvider cancellationTokenSourceProvider)
        {
            _policyRetrievalService = policyRetrievalService;
            _customerRepository = customerRepository;
            _eventPublisher = eventPublisher;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
        }

        public async Task<SyncPoliciesResult> SyncProducts(int timeoutSeconds)
        {
            var productSyncResult = new TaskCompletionSource<SyncPoliciesResult>();

            var customer = await _customerRepository.Get<Models.Customer.Customer>();

            if (customer != null)
            {
                // Failed policies keep IsSynchronized false because UpdateProduct only sets it on
                // success. A later call picks them up again, and this is what lets the background
                // behavior retry.
                var policiesPendingSync = customer.Products.Where(p => !p.IsSynchronized).ToList();

                if (policiesPendingSync.IsNotNullOrEmpty())
                {
                    await SyncPolicies(policiesPendingSync, customer, productSyncResult, timeoutSeconds);
                }
                else
                {
                    productSyncResult.SetResult(new SyncPoliciesResult());
                }
            }
            else
            {
                productSyncResult.SetResult(new SyncPoliciesResult());
            }

            return await productSyncResult.Task;
        }

        public async Task AbortSync()
        {
            var customer = await _customerRepository.Get<Models.Customer.Customer>();

            // Only unsynchronized products are flagged as aborted. Their IsSynchronized stays
            // false, so a later SyncProducts would still select them.
            customer.Products = customer.Products.Select(p =>
            {
                if (!p.IsSynchronized)
                {
                    p.IsLoadingAborted = true;
                }
                return p;
            }).ToList();

            await _customerRepository.Update<Models.Customer.Customer>(customer);
        }

        private async Task SyncPolicies(IList<Product> policies, Models.Customer.Customer customer, TaskCompletionSource<SyncPoliciesResult> productSyncResult, int timeoutSeconds)
        {
            var syncResult = new SyncPoliciesResult();
            
            using (var cts = _cancellationTokenSourceProvider.GetCancellationTokenSource(timeoutSeconds))
            {
                foreach (var policy in policies)
                {
                    var retrievalResult = await _policyRetrievalService.GetPolicyAsync(policy.SecurePolicyNumber, cts.Token);
                    // The policy whose fetch hit the timeout counts as a failure, and any later
                    // policies appear in neither list. For example, with pending [p1, p2, p3] and
                    // a timeout during p2, the successes are [p1], the failures are [p2], and p3
                    // is in neither list.
                    if (cts.IsCancellationRequested)
                    {
                        syncResult.SyncFailurePolicies.Add(policy);
                        break;
                    }
                    if (retrievalResult.ResultData != null)
                    {
                        // The success list holds the fetched product instance, which is the one
                        // that replaces the stored entry.
                        syncResult.SyncSuccessPolicies.Add(retrievalResult.ResultData.Product);
                        await UpdateProduct(policy, customer, retrievalResult.ResultData);
                        _eventPublisher.PublishEvent(new ProductRetrievalSuccessEvent(retrievalResult.ResultData.Product));
                    }
                    else
                    {
                        syncResult.SyncFailurePolicies.Add(policy);
                        // Passes null data together with the service error, so UpdateProduct takes
                        // its failure branch.
                        await UpdateProduct(policy, customer, null, retrievalResult.Error);
                        _eventPublisher.PublishEvent(new ProductRetrievalFailedEvent(policy.SecurePolicyNumber));
                    }
                }
                productSyncResult.SetResult(syncResult);
            }
        }

        private async Task UpdateProduct(Product product, Models.Customer.Customer customer, PolicyRetrievalResult retrievalResultResultData = null, ServiceError error = null)
        {
            // Looked up by SecurePolicyNumber. First throws when the stored list has no product
            // with that number.
            var index = customer.Products.IndexOf(customer.Products.First(p => p.SecurePolicyNumber == product.SecurePolicyNumber));
            if (retrievalResultResultData != null)
            {
                // If the fetched product reports itself as a workplace product, its own Workplace
                // is kept. Otherwise it takes the stored product's Workplace before it replaces
                // that product.
                retrievalResultResultData.Product.Workplace = retrievalResultResultData.Product.IsWorkplaceProduct() ? retrievalResultResultData.Product.Workplace : customer.Products[index].Workplace;
                customer.Products[index] = retrievalResultResultData.Product;
                customer.Products[index].IsSynchronized = true;
            }
            else
            {
                // Only an OutOfHoursError changes the stored product. Any other error leaves it
                // untouched, but the customer is still saved.
                if (error is OutOfHoursError outOfHoursError)
                {
                    customer.Products[index].OutOfHoursInfo = outOfHoursError.OutOfHoursInfo;
                }
            }
            await _customerRepository.Update<Models.Customer.Customer>(customer);
        }
    }

    /// <summary>
    /// Both lists start empty, so the default instance from the early exits means nothing failed
    /// and nothing needs a retry.
    /// </summary>
    public class SyncPoliciesResult
    {
        public IList<Product> SyncSuccessPolicies { get; } = new List<Product>();
        public IList<Product> SyncFailurePolicies { get; } = new List<Product>();
    }
}
