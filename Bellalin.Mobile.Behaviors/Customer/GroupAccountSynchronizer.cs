/*
 * Finds the stored customer's accounts that have not finished loading, fetches each one in turn
 * through the retrieval service, and writes each outcome into the same in-memory customer, saving
 * the whole customer after every account. A single token source built from the timeout covers the
 * whole run. The task returned by SyncGroupAccounts completes with false only when that token is
 * seen as cancelled after a fetch. AbortSync works apart from the sync loop: it only flags every
 * stored account as synchronized and saves.
 */
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Customer.GroupAccountRetrieval;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer
{
    /// <summary>
    /// Syncs the stored customer's group and Norravo group accounts one account number at a time,
    /// writing each outcome back to the repository and publishing a success or failure event per
    /// account.
    /// </summary>
    public class GroupAccountSynchronizer : IGroupAccountSynchronizer
    {
        private readonly IGroupAccountRetrievalService _groupAccountRetrievalService;
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;
        private readonly IEventBusPublisher _eventPublisher;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;

        public GroupAccountSynchronizer(IGroupAccountRetrievalService groupAccountRetrievalService, 
                                        IBasicRepository<Models.Customer.Customer> customerRepository,
                                        IEventBusPublisher eventPublisher,
                                        ICancellationTokenSourceProvider cancellationTokenSourceProvider)
        {
            _groupAccountRetrievalService = groupAccountRetrievalService;
            _customerRepository = customerRepository;
            _eventPublisher = eventPublisher;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
        }

        public async Task<bool> SyncGroupAccounts(int timeoutSeconds)
        {
            // Set either here in the empty case or by SyncAccountNumbers after its loop ends. The
            // await at the end therefore returns a value that is already set once
            // SyncAccountNumbers has finished.
            var accountSyncResult = new TaskCompletionSource<bool>();

            var customer = await _customerRepository.Get<Models.Customer.Customer>();
            var accountsPendingSync = GetAccountNumbersToSync(customer);

            // GetAccountNumbersToSync builds a new list and never returns null, so only the empty
            // case leads to the immediate true result.
            if (accountsPendingSync.IsNotNullOrEmpty())
            {
                await SyncAccountNumbers(accountsPendingSync, customer, accountSyncResult, timeoutSeconds);
            }
            else
            {
                accountSyncResult.SetResult(true);
            }

            return await accountSyncResult.Task;
        }

        public async Task AbortSync()
        {
            var customer = await _customerRepository.Get<Models.Customer.Customer>();

            // Select sets the flag on each existing instance and ToList builds a new list of those
            // same objects. Every account is flagged, including ones that already loaded, and
            // IsLoadingCompleted is not changed here.
            customer.GroupAccounts = customer.GroupAccounts.Select(ga =>
            {
                ga.IsSynchronized = true;
                return ga;
            }).ToList();

            customer.NorravoGroupAccounts = customer.NorravoGroupAccounts.Select(wga =>
            {
                wga.IsSynchronized = true;
                return wga;
            }).ToList();

            await _customerRepository.Update<Models.Customer.Customer>(customer);
        }

        /// <summary>
        /// Group accounts come first, then Norravo accounts, and repeated numbers are kept. For
        /// example, group accounts A (ECP, not completed), B (non-ECP, not completed) and C
        /// (completed), plus Norravo account D (not completed), give [B, D].
        /// </summary>
        private static IList<string> GetAccountNumbersToSync(Models.Customer.Customer customer)
        {
            var accountNumbers = new List<string>();
            accountNumbers.AddRange(customer.GroupAccounts
                                            .Where(ga => ga.AccountType != GroupAccountType.ECP && !ga.IsLoadingCompleted)
                                            .Select(ga => ga.AccountNumber).ToList());
            accountNumbers.AddRange(customer.NorravoGroupAccounts
                                            .Where(wga => !wga.IsLoadingCompleted)
                                            .Select(wga => wga.AccountNumber).ToList());
            return accountNumbers;
        }

        private async Task SyncAccountNumbers(IList<string> accountNumbers, Models.Customer.Customer customer,
                                             TaskCompletionSource<bool> accountSyncResult, int timeoutSeconds)
        {
            var syncCompleted = true;
            // The one token source is shared by every fetch, so the timeout limits the whole loop
            // rather than each account. Disposing it at the end of the using block happens after
            // the result is set.
            using (var cts = _cancellationTokenSourceProvider.GetCancellationTokenSource(timeoutSeconds))
            {
                foreach (var accountNumber in accountNumbers)
                {
                    var retrievalResult = await _groupAccountRetrievalService.GetGroupAccountAsync(accountNumber, cts.Token);
                    // Checked after each fetch. The result of the fetch during which cancellation
                    // happened is dropped, and the remaining accounts are not attempted. Accounts
                    // handled earlier are already saved, so the run is partial rather than rolled
                    // back.
                    if (cts.IsCancellationRequested)
                    {
                        syncCompleted = false;
                        break;
                    }
                    if (retrievalResult.ResultData != null)
                    {
                        // The repository write comes before the event is published, for both the
                        // success branch and the failure branch.
                        await UpdateGroupAccount(customer, accountNumber, retrievalResult.ResultData);
                        _eventPublisher.PublishEvent(new GroupAccountRetrievalSuccessEvent(retrievalResult.ResultData.Account, retrievalResult.ResultData.Products));
                    }
                    else
                    {
                        await UpdateGroupAccount(customer, accountNumber);
                        _eventPublisher.PublishEvent(new GroupAccountRetrievalFailedEvent(accountNumber));
                    }
                }

                accountSyncResult.SetResult(syncCompleted);
            }
        }

        /// <summary>
        /// A null result marks a failed fetch, and the stored account is only flagged as
        /// synchronized with its data left unchanged. A non-null result replaces the stored
        /// instance with the fetched one, and the fetched account's runtime type decides which list
        /// is searched.
        /// </summary>
        private async Task UpdateGroupAccount(Models.Customer.Customer customer,
                                             string accountNumber,
                                             Services.Customer.Models.GroupAccountRetrievalResult groupAccountRetrievalResult = null)
        {
            if (groupAccountRetrievalResult == null && customer.TryGetGroupAccount(accountNumber, out var existingGroupAccount))
            {
                existingGroupAccount.IsSynchronized = true;
            }
            else
            {
                var groupAccount = groupAccountRetrievalResult.Account;

                if (groupAccount is NorravoGroupAccount norravoGroupAccount)
                {
                    // First throws when no stored Norravo account has this number; the fetched
                    // instance replaces the stored one at the same index.
                    var index = customer.NorravoGroupAccounts.IndexOf(customer.NorravoGroupAccounts.First(wga => wga.AccountNumber == norravoGroupAccount.AccountNumber));
                    customer.NorravoGroupAccounts[index] = norravoGroupAccount;
                    customer.NorravoGroupAccounts[index].IsSynchronized = true;
                }
                else
                {
                    // Matched on the fetched account's number in the group list. First throws when
                    // no stored group account has that number.
                    var index = customer.GroupAccounts.IndexOf(customer.GroupAccounts.First(ga => ga.AccountNumber == groupAccount.AccountNumber));
                    customer.GroupAccounts[index] = groupAccount;
                    customer.GroupAccounts[index].IsSynchronized = true;
                }
            }

            // Saving after every account keeps finished accounts stored even if a later fetch
            // times out.
            await _customerRepository.Update<Models.Customer.Customer>(customer);
        }
    }
}
