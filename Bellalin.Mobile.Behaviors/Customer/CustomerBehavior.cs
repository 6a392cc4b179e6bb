/*
 * Loads the signed-in customer from the retrieval service, then fills in their products and group
 * accounts in the background. The GetCustomer* methods each run one timed query. They copy the
 * profile onto any stored RegisteredUser, save the customer, and report stage, success or error on
 * the event bus. UpdateCustomer keeps the customer in _customer and syncs pending policies first,
 * then pending group accounts. Each sync uses a retry loop whose wait doubles per attempt up to a
 * configured cap. Retrieval callbacks update _customer and publish per-item events, and
 * CancelCustomerUpdate stops both loops through the shared token source fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Customer.CustomerRetrieval;
using Bellalin.Mobile.Services.Customer.GroupAccountRetrieval;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Customer.PolicyRetrieval;

namespace Bellalin.Mobile.Behaviors.Customer
{
    public class CustomerBehavior : ICustomerBehavior
    {
        /// <summary>
        /// Format for the stored date of birth: 5 March 1990 becomes "05/03/1990".
        /// </summary>
        private const string ShortDateFormatSpecifier = "dd/MM/yyyy";

        /// <summary>
        /// Replaced by a new source on each policy sync attempt; OnPolicyRetrievalResult reads it
        /// to drop results that arrive after that attempt timed out or was cancelled.
        /// </summary>
        private CancellationTokenSource _productSyncCancellationTokenSource;
        /// <summary>
        /// Same role as the product source, for group account attempts and
        /// OnGroupAccountRetrievalResult.
        /// </summary>
        private CancellationTokenSource _groupAccountSyncCancellationTokenSource;
        /// <summary>
        /// Created per UpdateCustomer call and shared by both retry loops, so one cancel stops all
        /// remaining attempts of both.
        /// </summary>
        private CancellationTokenSource _retryCancellationTokenSource;
        /// <summary>
        /// Re-entry guard: while true, UpdateCustomer returns at once without syncing.
        /// </summary>
        private bool _isSyncing;
        /// <summary>
        /// Customer being synced; the pending lists are read from it, and the policy callback
        /// writes loaded products back into its Products list.
        /// </summary>
        private Models.Customer.Customer _customer;

        private readonly ICustomerRetrievalService _customerRetrievalService;
        private readonly IPolicyRetrievalService _policyRetrievalService;
        private readonly IGroupAccountRetrievalService _groupAccountRetrievalService;
        private readonly IBasicRepository<AppUser> _appUserRepository;
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;
        private readonly IServiceErrorToStatusConverter _errorToStatusConverter;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Property-injected, so every publish uses ?. and is skipped while no publisher has been
        /// set.
        /// </summary>
        [InjectInto]
        public IEventBusPublisher EventBusPublisher { get; set; }

        public CustomerBehavior(
            ICustomerRetrievalService customerRetrievalService,
            IPolicyRetrievalService policyRetrievalService,
            IGroupAccountRetrievalService groupAccountRetrievalService,
            IBasicRepository<AppUser> appUserRepository,
            IBasicRepository<Models.Customer.Customer> customerRepositories,
            IServiceErrorToStatusConverter errorToStatusConverter,
            ServerConfiguration serverConfig)
        {
            _customerRetrievalService = customerRetrievalService;
            _policyRetrievalService = policyRetrievalService;
            _groupAccountRetrievalService = groupAccountRetrievalService;
            _appUserRepository = appUserRepository;
            _customerRepository = customerRepositories;
            _errorToStatusConverter = errorToStatusConverter;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// The four public getters differ only in the QueryType passed to GetCustomer.
        /// </summary>
        public async Task<CustomerResult> GetCustomerProfile()
        {
            return await GetCustomer(QueryType.Profile);
        }

        public async Task<CustomerResult> GetCustomerServices()
        {
            return await GetCustomer(QueryType.Services);
        }

        public async Task<CustomerResult> GetCustomerProductDetails()
        {
            return await GetCustomer(QueryType.ProductDetails);
        }

        public async Task<CustomerResult> GetCustomerAll()
        {
            return await GetCustomer(QueryType.All);
        }

        /// <summary>
        /// Syncs policies to completion, including all retries, before starting on group accounts;
        /// the first wait is ExponentialRetryInitialMilliseconds. A call made while another is
        /// running returns a completed task, and its customer is not used.
        /// </summary>
        public async Task UpdateCustomer(Models.Customer.Customer customer)
        {
            if (_isSyncing)
            {
                return;
            }

            _isSyncing = true;
            _customer = customer;

            // A fresh source per call, so a cancel aimed at an earlier update does not stop this
            // one.
            _retryCancellationTokenSource = new CancellationTokenSource();

            try
            {
                await SyncProductsWithExponentialRetry(GetPolicyNumbersToSync(), _serverConfig.Api.ExponentialRetryInitialMilliseconds, _retryCancellationTokenSource);
                await SyncGroupAccountsWithExponentialRetry(GetGroupAccountsToSync(), _serverConfig.Api.ExponentialRetryInitialMilliseconds, _retryCancellationTokenSource);
            }
            finally
            {
                // The flag is cleared whether or not a sync throws, so later calls can sync again.
                _isSyncing = false;
            }
        }

        [ExcludeFromCodeCoverage]
        public void CancelCustomerUpdate()
        {
            CancelTokenSource(_productSyncCancellationTokenSource);
            CancelTokenSource(_groupAccountSyncCancellationTokenSource);
            CancelTokenSource(_retryCancellationTokenSource);
        }

        [ExcludeFromCodeCoverage]
        private void CancelTokenSource(CancellationTokenSource cancellationTokenSource)
        {
            // Sources stay null until a sync has created them, so cancelling before any update
            // does nothing.
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
            }
        }

        /// <summary>
        /// Runs one query bounded by CustomerRetrievalTimeoutSeconds and returns a CustomerResult
        /// instead of throwing; Customer is set only when ErrorStatus is None.
        /// </summary>
        private async Task<CustomerResult> GetCustomer(QueryType queryType)
        {
            using (var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(_serverConfig.Api.CustomerRetrievalTimeoutSeconds)))
            {
                ServiceResult<CustomerRetrievalResult> result = null;
                var error = ErrorStatus.None;
                try
                {
                    EventBusPublisher?.PublishEvent(new CustomerRetrievalStageChangedEvent(CustomerRetrievalStage.Customer));
                    result = await _customerRetrievalService.GetCustomer(cancellationTokenSource.Token, queryType);

                    // Success needs data present and neither a data-level nor a service-level
                    // error; only then is the profile stored.
                    if (result.ResultData != null && result.ResultData.ErrorStatus == null && result.Error == null)
                    {
                        await UpdateRegisteredUser(result.ResultData.Customer);
                        EventBusPublisher?.PublishEvent(new CustomerRetrievalSuccessEvent(result.ResultData.Customer));
                    }
                    else
                    {
                        // A status reported inside the data takes precedence; otherwise the
                        // service error is converted. For example, data with a null ErrorStatus
                        // but a non-null Error goes to the converter.
                        error = result.ResultData?.ErrorStatus ?? _errorToStatusConverter.Convert(result.Error);
                        EventBusPublisher?.PublishEvent(new CustomerRetrievalErrorEvent(error));
                    }
                }
                catch (TaskCanceledException)
                {
                    // The timeout source cancels the call with a TaskCanceledException, which is
                    // reported as Timeout rather than Unknown.
                    error = ErrorStatus.Timeout;
                    EventBusPublisher?.PublishEvent(new CustomerRetrievalErrorEvent(error));
                }
                catch (Exception)
                {
                    // Any other failure, including one from UpdateRegisteredUser, becomes Unknown,
                    // so the customer is not returned even if retrieval itself succeeded.
                    error = ErrorStatus.Unknown;
                    EventBusPublisher?.PublishEvent(new CustomerRetrievalErrorEvent(error));
                }

                var customerResult = new CustomerResult
                {
                    Customer = error == ErrorStatus.None ? result?.ResultData?.Customer : null,
                    ErrorStatus = error
                };

                return customerResult;
            }
        }

        /// <summary>
        /// Copies profile fields onto the stored RegisteredUser only when one exists, writing null
        /// wherever that part of the profile is missing; the customer itself is saved in either
        /// case.
        /// </summary>
        private async Task UpdateRegisteredUser(Models.Customer.Customer customer)
        {
            if (await _appUserRepository.DoesExist<RegisteredUser>())
            {
                var registeredUserResult = await _appUserRepository.Get<RegisteredUser>();
                var registeredUser = registeredUserResult;
                registeredUser.Title = customer.Profile?.Name?.Title;
                registeredUser.FirstName = customer.Profile?.Name?.FirstName;
                registeredUser.LastName = customer.Profile?.Name?.LastName;
                registeredUser.Email = customer.Profile?.Email;
                registeredUser.DateOfBirth = customer.Profile?.DateOfBirth?.ToString(ShortDateFormatSpecifier);
                registeredUser.AddressLine1 = customer.Profile?.Address?.AddressLine1;
                registeredUser.Postcode = customer.Profile?.Address?.Postcode;
                registeredUser.CustomerId = customer.PartyId;
                await _appUserRepository.Update(registeredUser);
            }

            await _customerRepository.Update(customer);
        }

        /// <summary>
        /// Each call waits delay ms, syncs the given numbers, then reloads pending numbers from
        /// _customer and recurses with double the delay. With an initial 500 and a max of 4000,
        /// attempts wait 500, 1000, 2000 and 4000 ms; the next delay, 8000, exceeds the cap, so
        /// ProductsRetrievalCompletedEvent is published if anything is still pending.
        /// </summary>
        private async Task SyncProductsWithExponentialRetry(IList<string> policyNumbers, int delay, CancellationTokenSource cancellationTokenSource)
        {
            if (policyNumbers.IsNotNullOrEmpty())
            {
                if (!cancellationTokenSource.IsCancellationRequested)
                {
                    await Task.Delay(delay);
                }
                // Cancellation is checked both before and after the wait; Task.Delay is not given
                // the token, so a cancel during the wait takes effect once the wait ends.
                if (!cancellationTokenSource.IsCancellationRequested)
                {
                    await SyncPolicies(policyNumbers);

                    // Recomputed rather than reused, because the callbacks replace loaded products
                    // in _customer during SyncPolicies.
                    var policyNumbersToSync = GetPolicyNumbersToSync();
                    if (policyNumbersToSync.IsNotNullOrEmpty())
                    {
                        var retryDelay = delay * 2;
                        if (retryDelay > _serverConfig.Api.ExponentialRetryMaxMilliseconds)
                        {
                            EventBusPublisher?.PublishEvent(new ProductsRetrievalCompletedEvent());
                        }
                        else
                        {
                            await SyncProductsWithExponentialRetry(policyNumbersToSync, retryDelay, cancellationTokenSource);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same retry pattern and worked delays as SyncProductsWithExponentialRetry, publishing
        /// GroupAccountsRetrievalCompletedEvent when the cap is passed with accounts still pending.
        /// </summary>
        private async Task SyncGroupAccountsWithExponentialRetry(IList<string> accountNumbers, int delay, CancellationTokenSource cancellationTokenSource)
        {
            if (accountNumbers.IsNotNullOrEmpty())
            {
                if (!cancellationTokenSource.IsCancellationRequested)
                {
                    await Task.Delay(delay);
                }
                if (!cancellationTokenSource.IsCancellationRequested)
                {
                    await SyncGroupAccounts(accountNumbers);

                    var groupAccountNumbersToSync = GetGroupAccountsToSync();
                    if (groupAccountNumbersToSync.IsNotNullOrEmpty())
                    {
                        var retryDelay = delay * 2;
                        if (retryDelay > _serverConfig.Api.ExponentialRetryMaxMilliseconds)
                        {
                            EventBusPublisher?.PublishEvent(new GroupAccountsRetrievalCompletedEvent());
                        }
                        else
                        {
                            await SyncGroupAccountsWithExponentialRetry(groupAccountNumbersToSync, retryDelay, cancellationTokenSource);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Policy numbers of products not yet loaded, in list order; null when _customer or its
        /// Products is null.
        /// </summary>
        private IList<string> GetPolicyNumbersToSync()
        {
            return _customer?.Products?
                .Where(p => !p.IsLoadingCompleted)
                .Select(p => p.PolicyNumber)
                .ToList();
        }

        /// <summary>
        /// Joins unsynchronized NorravoGroupAccounts and unloaded GroupAccounts, Norravo ones
        /// first, skipping empty account numbers; duplicates across the two lists are kept, and the
        /// result is never null.
        /// </summary>
        private IList<string> GetGroupAccountsToSync()
        {
            var accountReferences = new List<string>();

            if (_customer.NorravoGroupAccounts.IsNotNullOrEmpty())
            {
                var norravoGroupAccountsToSync = _customer.NorravoGroupAccounts
                    .Where(a => a.AccountNumber.IsNotNullOrEmpty() && !a.IsSynchronized)
                    .Select(a => a.AccountNumber)
                    .ToList();

                accountReferences.AddRange(norravoGroupAccountsToSync);
            }

            if (_customer.GroupAccounts.IsNotNullOrEmpty())
            {
                var groupAccountsToSync = _customer.GroupAccounts
                    .Where(a => a.AccountNumber.IsNotNullOrEmpty() && !a.IsLoadingCompleted)
                    .Select(a => a.AccountNumber)
                    .ToList();

                accountReferences.AddRange(groupAccountsToSync);
            }

            return accountReferences;
        }

        private async Task SyncPolicies(IEnumerable<string> policyNumbers)
        {
            // Each attempt gets its own source that cancels itself after
            // CustomerRetrievalTimeoutSeconds, replacing the field that OnPolicyRetrievalResult
            // checks.
            _productSyncCancellationTokenSource = new CancellationTokenSource();
            _productSyncCancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(_serverConfig.Api.CustomerRetrievalTimeoutSeconds));

            await _policyRetrievalService.GetPoliciesAsync(
                policyNumbers,
                OnPolicyRetrievalResult,
                _productSyncCancellationTokenSource.Token);
        }

        private async Task SyncGroupAccounts(IEnumerable<string> accountNumbers)
        {
            // Same per-attempt timeout as SyncPolicies, checked by OnGroupAccountRetrievalResult.
            _groupAccountSyncCancellationTokenSource = new CancellationTokenSource();
            _groupAccountSyncCancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(_serverConfig.Api.CustomerRetrievalTimeoutSeconds));

            await _groupAccountRetrievalService.GetGroupAccountsAsync(
                accountNumbers,
                OnGroupAccountRetrievalResult,
                _groupAccountSyncCancellationTokenSource.Token);
        }

        /// <summary>
        /// Results are ignored when they carry no data, when there is no customer, or once the
        /// current attempt's source is cancelled.
        /// </summary>
        private void OnPolicyRetrievalResult(ServiceResult<PolicyRetrievalResult> result)
        {
            if ((result.ResultData == null) || (_customer == null) || (_productSyncCancellationTokenSource.IsCancellationRequested))
            {
                return;
            }

            // Swaps the loaded product into the slot of the first product with the same policy
            // number; for example, Products [A, B, C] and a result for B replace index 1, keeping
            // list order.
            var indexToReplace = _customer.Products.IndexOf(_customer.Products.First(p => p.PolicyNumber == result.ResultData.Product.PolicyNumber));
            _customer.Products[indexToReplace] = result.ResultData.Product;
            EventBusPublisher?.PublishEvent(new ProductRetrievalSuccessEvent(result.ResultData.Product));
        }

        private void OnGroupAccountRetrievalResult(ServiceResult<GroupAccountRetrievalResult> result)
        {
            if ((result.ResultData == null) || (_customer == null) || (_groupAccountSyncCancellationTokenSource.IsCancellationRequested))
            {
                return;
            }

            // Collects the customer's GroupProduct entries whose AccountNumber matches the
            // retrieved account by ordinal comparison; _customer itself is left unchanged.
            var accountRequested = _customer.Products.OfType<GroupProduct>().Where(p => string.Equals(p.AccountNumber, result.ResultData.Account.AccountNumber)).ToList<Product>();
            EventBusPublisher?.PublishEvent(new GroupAccountRetrievalSuccessEvent(result.ResultData.Account, accountRequested));
        }
    }
}
