/*
 * Builds and caches the list of a customer's pension policies that are eligible for a pension
 * snapshot, once the customer record, its pension products and any MyMoney platform sub-accounts
 * have finished loading. Three bus events drive the work: a customer retrieval resets the state,
 * product retrievals and sub-account sync completions move it forward, and whichever of them sees
 * the last outstanding piece done calls CompileSnapshotList. Compiling rebuilds the shared
 * SnapshotEligiblePolicies instance, then stores it in the repository and publishes
 * PensionSnapshotListCompiledEvent. Configured trigger events repeat that store-and-publish step,
 * but only when no compilation is pending and the list is non-empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Behaviors.Background;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    public partial class PensionSnapshotBackgroundBehavior : IBackgroundBehavior
    {
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IRuntimeEventFilter _eventFilter;
        private readonly IPensionSnapshotProviderWhitelist _providerWhitelist;
        private readonly SnapshotEligiblePolicies _snapshotEligiblePolicies;
        private readonly IBasicRepository<SnapshotEligiblePolicies> _snapshotEligiblePoliciesRepository;
        private readonly IBackgroundBehaviorTriggerBuilder _triggerBuilder;
        /// <summary>
        /// Counts SubAccountsSyncCompletedEvent arrivals since the last customer event. Compilation
        /// waits until it equals the number of MyMoney accounts.
        /// </summary>
        private int _completedSubAccountSyncs;
        private Customer _customer;
        private bool _pensionProductsSynced = true;
        /// <summary>
        /// Set by each customer event and cleared only at the end of CompileSnapshotList, so
        /// trigger events cannot store or publish a partly rebuilt list.
        /// </summary>
        private bool _snapshotListCompilationInProgress;

        public PensionSnapshotBackgroundBehavior(IRuntimeEventFilter eventFilter,
            IBackgroundBehaviorTriggerBuilder triggerBuilder,
            IBasicRepository<SnapshotEligiblePolicies> snapshotEligiblePoliciesRepository,
            IBasicRepository<Customer> customerRepository, IPensionSnapshotProviderWhitelist providerWhitelist)
        {
            _snapshotEligiblePolicies = new SnapshotEligiblePolicies();
            _eventFilter = eventFilter;
            _triggerBuilder = triggerBuilder;
            _snapshotEligiblePoliciesRepository = snapshotEligiblePoliciesRepository;
            _customerRepository = customerRepository;
            _providerWhitelist = providerWhitelist;
        }

        [InjectInto] public IEventBusPublisher EventBusPublisher { get; set; }

        /// <summary>
        /// Read by AttachToBus, so it must be injected before the behavior is attached.
        /// </summary>
        [InjectInto("PensionSnapshotBackgroundBehavior")]
        public BackgroundBehaviorTriggerConfiguration TriggerConfiguration { get; set; }

        public void AttachToBus(IEventBus eventBus, System.Action<IBackgroundBehavior> a)
        {
            // The handlers are async sequences, and each one may finish the compilation, depending
            // on which of the three loads completes last.
            eventBus.ConnectAsyncSequence<CustomerRetrievalSuccessEvent>(HandleCustomerSync);
            eventBus.ConnectAsyncSequence<ProductRetrievalSuccessEvent>(HandleProductSync);
            eventBus.ConnectAsyncSequence<SubAccountsSyncCompletedEvent>(HandleSubAccountsSync);

            // Beyond the sync events, configured trigger events only re-store and re-publish the
            // last compiled list.
            var eventsToHandle = _triggerBuilder.BuildTriggerEvents(TriggerConfiguration);
            _eventFilter.ConnectToEventsThatMatchAsync(eventBus, eventsToHandle, HandleViewModelTrigger);
        }

        private async Task HandleViewModelTrigger()
        {
            await CacheAndBroadcastIfNecessary();
        }

        private async Task HandleCustomerSync(CustomerRetrievalSuccessEvent customerEvent)
        {
            // Resets every piece of progress before the new customer is kept, so counts and
            // policies from an earlier customer are not carried over.
            _snapshotListCompilationInProgress = true;
            _snapshotEligiblePolicies.PoliciesEligibleForSnapshot.Clear();
            _completedSubAccountSyncs = 0;
            _customer = customerEvent.Customer;

            // Products may already be loaded when the customer arrives, so completion is checked
            // here rather than left to product events.
            _pensionProductsSynced = AreAllPensionProductSyncsCompleted();

            // With whitelisted MyMoney accounts present, compilation waits for their sub-account
            // syncs, which HandleSubAccountsSync counts.
            if (_pensionProductsSynced && !ShouldIncludePlatformAccounts(customerEvent.Customer))
                await CompileSnapshotList(customerEvent.Customer);
        }

        private async Task HandleProductSync(ProductRetrievalSuccessEvent successEvent)
        {
            // Uses an exact type match, so only products whose runtime type is PensionProduct
            // itself start a compilation; each completed pension re-checks every pension on the
            // customer.
            if (successEvent.Product.GetType() == typeof(PensionProduct) && AreAllPensionProductSyncsCompleted())
            {
                _pensionProductsSynced = true;
                // Example: with 2 MyMoney accounts, compilation runs here only if both sub-account
                // syncs have already been counted (2 == 2); otherwise the last sub-account event
                // compiles.
                if (!ShouldIncludePlatformAccounts(_customer) ||
                    _completedSubAccountSyncs == _customer.PlatformAccounts.MyMoneyAccounts.Count)
                {
                    await CompileSnapshotList(_customer);
                }
            }
        }

        private bool AreAllPensionProductSyncsCompleted()
        {
            // True when the customer has no pension product still loading, including when it has
            // no pension products at all.
            return !_customer.Products.Any(p =>
                p.GetType() == typeof(PensionProduct) && !p.IsLoadingCompleted);
        }

        private bool ShouldIncludePlatformAccounts(Customer customer)
        {
            // Platform accounts count only when the provider whitelist includes MyMoney and the
            // customer has at least one MyMoney account.
            return _providerWhitelist.Providers.Contains("MyMoney") && customer.PlatformAccounts != null &&
                   customer.PlatformAccounts.MyMoneyAccounts.IsNotNullOrEmpty();
        }

        private async Task HandleSubAccountsSync(SubAccountsSyncCompletedEvent _)
        {
            _completedSubAccountSyncs++;
            // Reloads the customer from the repository rather than using the cached _customer, so
            // sub-accounts filled in after the customer event are seen.
            var customer = await _customerRepository.Get<Customer>();
            if (_completedSubAccountSyncs == customer.PlatformAccounts.MyMoneyAccounts.Count &&
                ShouldIncludePlatformAccounts(customer) && _pensionProductsSynced)
                await CompileSnapshotList(customer);
        }

        private async Task CacheAndBroadcastIfNecessary()
        {
            // A missing or empty list is neither stored nor published, so a customer with no
            // eligible policies produces no event.
            if (!_snapshotListCompilationInProgress &&
                _snapshotEligiblePolicies.PoliciesEligibleForSnapshot.IsNotNullOrEmpty())
            {
                await _snapshotEligiblePoliciesRepository.Update(_snapshotEligiblePolicies);
                EventBusPublisher.PublishEvent(
                    new PensionSnapshotListCompiledEvent(_snapshotEligiblePolicies.PoliciesEligibleForSnapshot.Count));
            }
        }

        private async Task CompileSnapshotList(Customer customer)
        {
            var pensionProducts = GetPensionsEligibleForSnapshot(customer);
            // Cleared again because a compilation can run more than once for one customer event,
            // for example from both a product event and a sub-account event.
            _snapshotEligiblePolicies.PoliciesEligibleForSnapshot.Clear();

            foreach (var pension in pensionProducts)
            {
                _snapshotEligiblePolicies.PoliciesEligibleForSnapshot.Add(new SnapshotEligiblePolicy
                {
                    PolicyNumber = pension.PolicyNumber,
                    SecurePolicyNumber = pension.SecurePolicyNumber,
                    WorkplaceArrangementCode = pension.Workplace?.ArrangementCode
                });
            }

            // The flag is cleared before the broadcast, because CacheAndBroadcastIfNecessary skips
            // its work while the flag is set.
            _snapshotListCompilationInProgress = false;
            await CacheAndBroadcastIfNecessary();
        }

        private IEnumerable<PensionProduct> GetPensionsEligibleForSnapshot(Customer customer)
        {
            // Customers without full DPA level get an empty list, which leads to nothing being
            // stored or published.
            if (customer.CustomerDpaLevel != DpaLevel.Full)
                return new List<PensionProduct>();

            var allProducts = new List<Product>(customer.Products);
            // Pensions held inside MyMoney sub-accounts are added to the customer's top-level
            // products. Accounts with no sub-accounts are skipped, and the null-conditionals give
            // null when there are no platform accounts.
            var subAccountProducts = customer.PlatformAccounts?.MyMoneyAccounts?
                .Where(a => a.SubAccounts != null)
                .SelectMany(a => a.SubAccounts)
                .Select(sa => sa.Product);
            if (subAccountProducts != null) allProducts.AddRange(subAccountProducts);

            // OfType also accepts subclasses of PensionProduct. A product must have a whitelisted
            // provider and its ViewPensionSnapshot flag set.
            return allProducts.OfType<PensionProduct>().Where(p =>
                IsProviderWhitelisted(p) && p.AdditionalInformationAvailability.ViewPensionSnapshot).ToList();
        }

        /// <summary>
        /// A provider counts as whitelisted when the whitelist names it, in any letter case.
        /// </summary>
        private bool IsProviderWhitelisted(PensionProduct pensionProduct)
            => _providerWhitelist.Providers.Any(pensionProduct.IsPensionWithProvider);
    }
}
