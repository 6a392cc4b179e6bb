/*
 * Loads the details of a stored customer's unloaded platform accounts in the background whenever a
 * configured set of bus events matches. AttachToBus stores the bus and subscribes, through the
 * event filter, to trigger events built from TriggerConfiguration, so that property has to be set
 * before attaching. Each match reads the customer from the repository and fetches the unloaded
 * accounts one at a time, awaiting each fetch. Each fetch reads the customer again, writes the
 * fetched account (or, on failure, the loaded flag) into the matching list slot, saves the
 * customer and publishes a success or failure event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services.PlatformAccount;
using Newtonsoft.Json;
using System.Linq;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.PlatformAccount;

namespace Bellalin.Mobile.Behaviors.PlatformAccounts
{
    using Customer = Bellalin.Mobile.Models.Customer;
    public class PlatformAccountRetrievalBackgroundBehavior : IBackgroundBehavior
    {
        private readonly IBackgroundBehaviorTriggerBuilder _triggerBuilder;
        private readonly IRuntimeEventFilter _eventFilter;
        private readonly IPlatformAccountService _platformAccountService;
        private readonly IServiceErrorToStatusConverter _serviceErrorConverter;
        private readonly IEventBusPublisher _eventBusPublisher;
        private readonly IBasicRepository<Customer.Customer> _customerRepository;
        /// <summary>
        /// Holds the handle that the event filter returns for the subscription made in
        /// RegisterForSyncEvents.
        /// </summary>
        private IDisposable _customerRetrievalSubscriptionToken;
        private IEventBus _eventBus;

        /// <summary>
        /// Its value is the only input to BuildTriggerEvents, so it decides which bus events start
        /// a retrieval pass.
        /// </summary>
        [InjectInto(nameof(PlatformAccountRetrievalBackgroundBehavior))]
        public BackgroundBehaviorTriggerConfiguration TriggerConfiguration { get; set; }

        public PlatformAccountRetrievalBackgroundBehavior(
            IBackgroundBehaviorTriggerBuilder triggerBuilder,
            IRuntimeEventFilter eventFilter,
            IPlatformAccountService platformAccountService,
            IServiceErrorToStatusConverter serviceErrorConverter,
            IEventBusPublisher eventBusPublisher,
            IBasicRepository<Customer.Customer> customerRepository)
        {
            _triggerBuilder = triggerBuilder;
            _eventFilter = eventFilter;
            _platformAccountService = platformAccountService;
            _serviceErrorConverter = serviceErrorConverter;
            _eventBusPublisher = eventBusPublisher;
            _customerRepository = customerRepository;
        }
        public void AttachToBus(IEventBus eventBus, Action<IBackgroundBehavior> onDetach)
        {
            // The bus is stored before subscribing because RegisterForSyncEvents passes _eventBus
            // to the filter, so swapping these two lines would subscribe against a null bus.
            _eventBus = eventBus;
            RegisterForSyncEvents();
        }
        private void RegisterForSyncEvents()
        {
            // Turns the injected configuration into the events whose arrival should run
            // OnMatchingEvent.
            var triggerEvents = _triggerBuilder.BuildTriggerEvents(TriggerConfiguration);

            // Create a subscription to the events and store the token
            _customerRetrievalSubscriptionToken = _eventFilter.ConnectToEventsThatMatchAsync(_eventBus, triggerEvents, OnMatchingEvent);
        }

        private async Task OnMatchingEvent()
        {
            Customer.Customer customer = await _customerRepository.Get<Customer.Customer>();

            // Comparing the null-conditional result with true means a customer whose
            // PlatformAccounts is null yields null rather than true, so nothing is fetched.
            if (customer != null && customer.PlatformAccounts?.MyMoneyAccounts.IsNotNullOrEmpty() == true)
            {
                // One token source is shared by every fetch in this pass.
                var cancellationTokenSource = new CancellationTokenSource();

                // Iterating a copy means that, if the repository hands back the same list,
                // replacing elements through the indexer in RetrievePlatformAccount cannot
                // invalidate this foreach.
                var accountsToRetrieveFor = new List<Account>(customer.PlatformAccounts.MyMoneyAccounts);

                foreach (var platformAccount in accountsToRetrieveFor)
                {
                    // The failure path also sets IsLoaded on the stored account, so an account
                    // that failed once is skipped on later triggers as well as one that succeeded.
                    if (!platformAccount.IsLoaded)
                    {
                        // Fetches are awaited in sequence, so each one re-reads the customer that
                        // the previous fetch saved.
                        await RetrievePlatformAccount(platformAccount, cancellationTokenSource);
                    }
                }
                
            }
        }

        private async Task RetrievePlatformAccount(Account account, CancellationTokenSource cancellationTokenSource)
        {
            // The service is queried by SecureAccountNumber, while the stored list is matched by
            // AccountNumber in FindIndexOfPlatformAccount.
            var accountRetrievalResult = await _platformAccountService.GetPlatformAccountAsync(account.SecureAccountNumber, cancellationTokenSource.Token);

            // The customer is read after the network call, so the update is applied to the copy
            // stored most recently rather than the one read in OnMatchingEvent.
            var customer = await _customerRepository.Get<Customer.Customer>();
            if (accountRetrievalResult.Error != null)
            {                
                var errorStatus = _serviceErrorConverter.Convert(accountRetrievalResult.Error);

                // The flag is set on the passed instance as well as on the stored one, so the
                // failure event carries an account already marked as loaded.
                account.IsLoaded = true;
                var indexOfAccount = FindIndexOfPlatformAccount(account, customer);                
                if (indexOfAccount.HasValue)
                {
                    customer.PlatformAccounts.MyMoneyAccounts[indexOfAccount.Value].IsLoaded = true;
                    await _customerRepository.Update<Customer.Customer>(customer);
                }

                // The failure event is published even when no matching stored account was found
                // and nothing was saved.
                _eventBusPublisher.PublishEvent(new PlatformAccountRetrievalFailedEvent(account, errorStatus));
            }
            else
            {
                var retrievedAccount = accountRetrievalResult.ResultData.PlatformAccount;

                // The match uses the account number of the retrieved account, not of the account
                // that was passed in.
                var indexOfAccount = FindIndexOfPlatformAccount(retrievedAccount, customer);                
                if (indexOfAccount.HasValue)
                {
                    // The legacy flow never contains a workplace, saved it for the dashboard/account details flows
                    retrievedAccount.Workplace = retrievedAccount.IsWorkplaceAccount() ?  retrievedAccount.Workplace : customer.PlatformAccounts.MyMoneyAccounts[indexOfAccount.Value].Workplace;

                    // This runs after the workplace is resolved, so sub-accounts inherit the final
                    // parent workplace.
                    PopulateSubAccountWorkspaceData(retrievedAccount);

                    // The whole stored element is replaced by the fetched one, and Workplace is
                    // the only value carried over from the old entry.
                    customer.PlatformAccounts.MyMoneyAccounts[indexOfAccount.Value] = retrievedAccount;

                    await _customerRepository.Update<Customer.Customer>(customer);
                }

                _eventBusPublisher.PublishEvent(new PlatformAccountRetrievalSuccessEvent(retrievedAccount));
            }
        }

        /// <summary>
        /// Finds the first account with the same AccountNumber, then returns its position through
        /// IndexOf. For example, with stored numbers [A1, B2] and a requested B2, the result is 1.
        /// It is null when PlatformAccounts or the list is null, and First throws when no element
        /// matches.
        /// </summary>
        private static int? FindIndexOfPlatformAccount(Account account, Customer.Customer customer)
        {
            return customer.PlatformAccounts?.MyMoneyAccounts?.IndexOf(customer.PlatformAccounts?.MyMoneyAccounts?.First(wga => wga.AccountNumber == account.AccountNumber));
        }

        /// <summary>
        /// Overwrites each sub-account's workplace with the parent's workplace, and leaves a null
        /// or empty sub-account list untouched.
        /// </summary>
        private static void PopulateSubAccountWorkspaceData(Account account)
        {
            if (account.SubAccounts.IsNotNullOrEmpty())
            {
                foreach (var retrievedAccountSubAccount in account.SubAccounts)
                {
                    //The account is always the parent, pensions do not have parent accounts with an actual workplace
                    //so ignore these subaccount workplaces as they are not valid and make the account the parent
                    retrievedAccountSubAccount.Workplace = account.Workplace;
                }
            }
        }
    }
}
