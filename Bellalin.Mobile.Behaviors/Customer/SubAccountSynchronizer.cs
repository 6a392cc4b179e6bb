/*
 * Fetches policy products for the sub-accounts under the stored customer's money accounts and
 * writes each one into its matching sub-account. Every stored product re-reads the customer record
 * and updates it. SyncSubAccounts handles all unsynchronized sub-accounts and reports whether each
 * ended with a synchronized product. SyncSubAccount handles one account by number, and AbortSync
 * flags every customer product as synchronized.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Customer.PolicyRetrieval;


namespace Bellalin.Mobile.Behaviors.Customer
{
    public class SubAccountSynchronizer : ISubAccountSynchronizer
    {
        private readonly IPolicyRetrievalService _policyRetrievalService;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;

        public SubAccountSynchronizer(IPolicyRetrievalService policyRetrievalService,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            IBasicRepository<Models.Customer.Customer> customerRepository)
        {
            _policyRetrievalService = policyRetrievalService;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _customerRepository = customerRepository;
        }

        /// <summary>
        /// Returns null when the service gives no product. In that case nothing is written.
        /// </summary>
        public async Task<Product> SyncSubAccount(string secureAccountNumber, int timeoutSeconds)
        {
            return await SyncSubProduct(secureAccountNumber, timeoutSeconds).ConfigureAwait(false);
        }
        
        public async Task<bool> SyncSubAccounts(int timeoutSeconds)
        {
            var customer = await _customerRepository.Get<Models.Customer.Customer>().ConfigureAwait(false);
            // Starts as true, so a missing customer, missing accounts, or nothing left to sync all
            // report success.
            var syncSuccessful = true;
            if (customer?.PlatformAccounts != null && customer.PlatformAccounts.MyMoneyAccounts.IsNotNullOrEmpty())
            {
                // Pairs each sub-account with its money account and drops null and
                // already-synchronized entries. The query is deferred, so Any and foreach each
                // evaluate it again.
                var subAccounts = customer.PlatformAccounts.MyMoneyAccounts
                    .SelectMany(mma => mma.SubAccounts, (mma, sa) => new {mma, sa})
                    .Where(a => a.sa != null && !a.sa.IsSynchronized).Select(a => a.sa);

                if (subAccounts.Any())
                {
                    foreach (var subAccount in subAccounts)
                    {
                        await SyncSubProduct(subAccount.SecureAccountNumber, timeoutSeconds).ConfigureAwait(false);
                        // Once false, the result stays false, but the loop still syncs the
                        // remaining sub-accounts. For example, if the first product is
                        // synchronized and the second comes back null, the result is false.
                        syncSuccessful = syncSuccessful && subAccount.Product != null && subAccount.Product.IsSynchronized;
                    }
                }
            }
            
            return syncSuccessful;
        }

        public async Task AbortSync()
        {
            var customer = await _customerRepository.Get<Models.Customer.Customer>().ConfigureAwait(false);
            // The Select changes each product in place, and ToList forces that to run before the
            // customer is saved.
            customer.Products = customer.Products
                .Select(p =>
                {
                    p.IsSynchronized = true;
                    return p;
                }).ToList();

            await _customerRepository.Update(customer).ConfigureAwait(false);
        }

        private async Task<Product> SyncSubProduct(string secureAccountNumber, int timeoutSeconds)
        {
            // Each call gets its own token source built from timeoutSeconds, disposed when the
            // method returns.
            using var tokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(timeoutSeconds);

            var retrievalResult =
                await _policyRetrievalService.GetPolicyAsync(secureAccountNumber, tokenSource.Token).ConfigureAwait(false);

            // A result with no ResultData yields a null product.
            var product = retrievalResult.ResultData?.Product;
            if (product != null)
            {
                await UpdateSubAccount(secureAccountNumber, product).ConfigureAwait(false);
            }

            return product;
        }

        private async Task UpdateSubAccount(string secureAccountNumber, Product product)
        {
            var customer = await _customerRepository.Get<Models.Customer.Customer>().ConfigureAwait(false);
            // Takes the first sub-account across all money accounts whose SecureAccountNumber
            // matches, together with the Workplace of the money account that owns it.
            var subAccountAndWorkplace = customer.PlatformAccounts.MyMoneyAccounts
                .SelectMany(myMoneyAccount => myMoneyAccount.SubAccounts,
                    (myMoneyAccount, subAccount) => new {myMoneyAccount, subAccount})
                .Where(a => a.subAccount.SecureAccountNumber == secureAccountNumber)
                .Select(a => new {a.subAccount, a.myMoneyAccount.Workplace}).FirstOrDefault();
            
            // With no match, the product is not saved, but SyncSubProduct still returns it to the
            // caller.
            if (subAccountAndWorkplace?.subAccount != null)
            {
                product.Workplace = subAccountAndWorkplace.Workplace;
                subAccountAndWorkplace.subAccount.Product = product;
                await _customerRepository.Update(customer).ConfigureAwait(false);
            }
        }
    }
}
