/*
 * Loads and updates pension policy data for a customer: beneficiaries, funds, monthly values,
 * components, projections, support details, validation criteria, form values and retirement-date
 * caveats. Most loaders first turn the caller's policy number into a secure identifier by reading
 * the stored customer. They then build a cache key from an operation prefix and that identifier,
 * and return a cached ServiceResult when one exists. Otherwise they call the matching service
 * under a cancellation token source with a configured timeout. Callback overloads wrap the
 * task-returning loaders and pass the outcome to a delegate, and payment descriptions come from a
 * local repository before the content service is tried.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Customer;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Behaviors.Support;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.Content;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.Services.Pension.Pension;
using Bellalin.Mobile.Services.Pension.Retirement;
using Bellalin.Mobile.Services.SinglePayments.Validation;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PolicySupportResult = Bellalin.Mobile.Services.Customer.Models.PolicySupportResult;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public class PensionDetailsDataBehavior : IPensionDetailsDataBehavior
    {
        /// <summary>
        /// Together with the configured content area, these three constants describe the content
        /// item that GetPaymentDescriptionsFromService requests.
        /// </summary>
        private const string ContentIdentifier = "payment_descriptions";
        private const string ContentVersion = "v1";
        private const string ContentLocale = "en-GB";

        private readonly IPolicySupportBehavior _policySupportBehavior;
        private readonly IPensionService _pensionService;
        private readonly IBeneficiariesFormValuesService _formValuesService;
        private readonly IPredictionService _predictionService;
        private readonly IServiceResultCache _serviceResultCache;
        private readonly IValidationCriteriaService _validationCriteriaService;
        /// <summary>
        /// Holds the stored customer, which is read on every policy number resolution, so each
        /// cached lookup costs a repository read before the cache is checked.
        /// </summary>
        private readonly IBasicRepository<Models.Customer.Customer> _customerRepository;
        private readonly ISubAccountSynchronizer _subAccountSynchronizer;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IServiceToDomainErrorMapper _serviceErrorMapper;
        private readonly IChangeRetirementDateService _changeRetirementDateService;

        /// <summary>
        /// Supplies the per-operation timeouts in seconds and the content area used for payment
        /// descriptions.
        /// </summary>
        private readonly ServerConfiguration _serverConfig;
        private readonly IContentRetrievalService _contentRetrievalService;
        private readonly IContentValidator<PaymentDescriptionsContent> _contentValidator;
        /// <summary>
        /// Local store for payment descriptions: GetPaymentDescriptions reads it before going to
        /// the content service, and UpdateRepository writes or clears it.
        /// </summary>
        private readonly IBasicRepository<PaymentDescriptions> _paymentDescriptionsRepository;

        public PensionDetailsDataBehavior(IPolicySupportBehavior policySupportBehavior,
            IPensionService pensionService,
            IPredictionService predictionService,
            IServiceResultCache serviceResultCache,
            IValidationCriteriaService validationCriteriaService,
            IBasicRepository<Models.Customer.Customer> customerRepository,
            ISubAccountSynchronizer subAccountSynchronizer,
            IBeneficiariesFormValuesService formValuesService,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            ServerConfiguration serverConfiguration,
            IContentRetrievalService contentRetrievalService,
            IContentValidator<PaymentDescriptionsContent> contentValidator,
            IBasicRepository<PaymentDescriptions> paymentDescriptionsRepository,
            IServiceToDomainErrorMapper serviceErrorMapper,
            IChangeRetirementDateService changeRetirementDateService)
        {
            _policySupportBehavior = policySupportBehavior;
            _pensionService = pensionService;
            _predictionService = predictionService;
            _serviceResultCache = serviceResultCache;
            _validationCriteriaService = validationCriteriaService;
            _customerRepository = customerRepository;
            _subAccountSynchronizer = subAccountSynchronizer;
            _formValuesService = formValuesService;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfiguration;
            _contentRetrievalService = contentRetrievalService;
            _contentValidator = contentValidator;
            _paymentDescriptionsRepository = paymentDescriptionsRepository;
            _serviceErrorMapper = serviceErrorMapper;
            _changeRetirementDateService = changeRetirementDateService;
        }

        /// <summary>
        /// The policy number is resolved to its secure form before use, both in the cache key and
        /// in the service call; this method only reads the cache and does not write to it.
        /// </summary>
        public async Task<ServiceResult<BeneficiariesResult>> LoadBeneficiaries(string policyNumber)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));

            // An unknown policy number gives a null secure number, so the key is just the prefix,
            // for example GetBeneficiaries:, and null is what the service receives.
            var securePolicyNumber = await GetSecurePolicyNumber(policyNumber);
            var beneficiariesKey = $"GetBeneficiaries:{securePolicyNumber}";
            if (_serviceResultCache.HasResult<BeneficiariesResult>(beneficiariesKey))
            {
                return _serviceResultCache.GetResult<BeneficiariesResult>(beneficiariesKey);
            }

            // Uses the default timeout; because the return awaits inside the using block, the
            // source is disposed only after the service call has finished.
            using (var cancellationTokenSource = CreateCancellationTokenSource())
            {
                return await _pensionService.GetBeneficiariesAsync(securePolicyNumber, cancellationTokenSource.Token);
            }
        }

        public async Task<ServiceResult<FundsResult>> LoadFunds(string policyNumber)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));

            var securePolicyNumber = await GetSecurePolicyNumber(policyNumber);
            var fundsKey = $"GetFunds:{securePolicyNumber}";
            if (_serviceResultCache.HasResult<FundsResult>(fundsKey))
            {
                return _serviceResultCache.GetResult<FundsResult>(fundsKey);
            }

            // Funds use their own timeout setting rather than the default one.
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.GetFundsTimeoutSeconds))
            {
                return await _pensionService.GetFundsAsync(securePolicyNumber, cancellationTokenSource.Token);
            }
        }

        public async Task<ServiceResult<PensionResult>> LoadFundMonthlyValues(string policyNumber)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));

            var securePolicyNumber = await GetSecurePolicyNumber(policyNumber);
            var pensionKey = $"GetPension:{securePolicyNumber}";
            if (_serviceResultCache.HasResult<PensionResult>(pensionKey))
            {
                return _serviceResultCache.GetResult<PensionResult>(pensionKey);
            }

            // Monthly values use the pension timeout setting rather than the default one.
            using (var cts = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.GetPensionTimeoutSeconds))
            {
                return await _pensionService.GetPensionAsync(securePolicyNumber, cts.Token);
            }
        }

        /// <summary>
        /// The start date is part of the cache key, so results for different start dates, and for
        /// no start date, are cached separately.
        /// </summary>
        public async Task<ServiceResult<PensionComponentsResult>> GetComponents(string policyNumber, DateTime? startDate = null)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));
            var securePolicyNumber = await GetSecurePolicyNumber(policyNumber);
            // With no start date the date part is empty, so for secure number ABC the key is
            // GetComponents:ABC- ; with a date, the ISO 8601 date text follows the dash.
            var dateString = startDate.HasValue ? startDate.Value.ToString(DateTimeValueConverterStrings.ISO8601Date) : string.Empty;
            var componentsKey = $"GetComponents:{securePolicyNumber + "-" + dateString}";

            if (_serviceResultCache.HasResult<PensionComponentsResult>(componentsKey))
            {
                return _serviceResultCache.GetResult<PensionComponentsResult>(componentsKey);
            }

            using (var cancellationTokenSource = CreateCancellationTokenSource())
            {
                return await _pensionService.GetComponentsAsync(securePolicyNumber, cancellationTokenSource.Token, startDate);
            }
        }

        /// <summary>
        /// Unlike the other loaders, this one keys the cache by GetSecurePolicyAccountNumber and
        /// passes the plain policy number, not the secure one, to the support behaviour.
        /// </summary>
        public async Task<ServiceResult<PolicySupportResult>> LoadSupport(string policyNumber)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));

            var supportKey = $"GetPolicySupport:{await GetSecurePolicyAccountNumber(policyNumber)}";
            if (!_serviceResultCache.HasResult<PolicySupportResult>(supportKey))
            {
                using (var cancellationTokenSource = CreateCancellationTokenSource())
                {
                    // The call's return value is discarded; the result is then read back from the
                    // cache under supportKey, so this depends on the support call storing it under
                    // that same key.
                    await _policySupportBehavior.GetPolicySupportDetails(policyNumber, cancellationTokenSource.Token);
                }
            }

            return _serviceResultCache.GetResult<PolicySupportResult>(supportKey);
        }

        /// <summary>
        /// Expects an already secure policy number, not a plain one. The as cast yields null when
        /// the synchronised product is not a PensionProduct.
        /// </summary>
        public async Task<PensionProduct> LoadSubAccount(string securePolicyNumber)
        {
            return await _subAccountSynchronizer.SyncSubAccount(securePolicyNumber, _serverConfig.Api.DefaultTimeoutSeconds) as PensionProduct;
        }

        public async Task<ServiceResult<ValidationCriteriaResult>> LoadValidationCriteria(string policyNumber)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));

            var securePolicyNumber = await GetSecurePolicyNumber(policyNumber);
            // Same pattern as the other loaders: secure number lookup, cache check under a
            // per-operation prefix, then a default-timeout service call.
            var cacheKey = $"GetValidationCriteria:{securePolicyNumber}";
            if (_serviceResultCache.HasResult<ValidationCriteriaResult>(cacheKey))
            {
                return _serviceResultCache.GetResult<ValidationCriteriaResult>(cacheKey);
            }

            using (var cancellationTokenSource = CreateCancellationTokenSource())
            {
                return await _validationCriteriaService.GetValidationCriteria(securePolicyNumber, cancellationTokenSource.Token);
            }
        }

        public async Task<ServiceResult<BeneficiariesFormValuesResult>> LoadBeneficiariesFormValues(string policyNumber)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));

            var securePolicyNumber = await GetSecurePolicyNumber(policyNumber);
            var formValuesKey = $"GetBeneficiariesFormValues:{securePolicyNumber}";
            if (_serviceResultCache.HasResult<BeneficiariesFormValuesResult>(formValuesKey))
            {
                return _serviceResultCache.GetResult<BeneficiariesFormValuesResult>(formValuesKey);
            }

            using (var cancellationTokenSource = CreateCancellationTokenSource())
            {
                return await _formValuesService.GetValues(securePolicyNumber, cancellationTokenSource.Token);
            }
        }

        public void LoadBeneficiaries(string policyNumber, Action<ServiceResult<BeneficiariesResult>> onFinished)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));
            // Both checks run synchronously before the load starts, so bad arguments throw to the
            // caller instead of ever reaching onFinished.
            Throw.IfNull(onFinished, nameof(onFinished));

            // ContinueWith runs on a thread-pool thread, not the caller's context. A load that
            // faults or is cancelled is passed to onFinished as a failed result.
            LoadBeneficiaries(policyNumber).ContinueWith(task => onFinished(task.IsCompletedSuccessfully ? task.Result : ServiceResult<BeneficiariesResult>.Default()));
        }

        public void LoadBeneficiariesFormValues(string policyNumber, Action<ServiceResult<BeneficiariesFormValuesResult>> onFinished)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));
            Throw.IfNull(onFinished, nameof(onFinished));

            // Same completion handling as the callback form of LoadBeneficiaries: a faulted or
            // cancelled task produces the Default result instead of rethrowing.
            LoadBeneficiariesFormValues(policyNumber).ContinueWith(task => onFinished(task.IsCompletedSuccessfully ? task.Result : ServiceResult<BeneficiariesFormValuesResult>.Default()));
        }

        public void LoadFunds(string policyNumber, Action<ServiceResult<FundsResult>> onFinished)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));
            Throw.IfNull(onFinished, nameof(onFinished));

            // Same completion handling as the other callback overloads, so onFinished is called
            // whether or not the load succeeds.
            LoadFunds(policyNumber).ContinueWith(task => onFinished(task.IsCompletedSuccessfully ? task.Result : ServiceResult<FundsResult>.Default()));
        }

        public void LoadFundMonthlyValues(string policyNumber, Action<ServiceResult<PensionResult>> onFinished)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));
            Throw.IfNull(onFinished, nameof(onFinished));

            // Same completion handling as the other callback overloads, so onFinished is called
            // whether or not the load succeeds.
            LoadFundMonthlyValues(policyNumber).ContinueWith(task => onFinished(task.IsCompletedSuccessfully ? task.Result : ServiceResult<PensionResult>.Default()));
        }

        public void LoadProjection(string policyNumber, Action<ServiceResult<ProjectionResult>> onFinished)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));
            Throw.IfNull(onFinished, nameof(onFinished));

            // With one argument this resolves to the private task-returning LoadProjection, which
            // is how projections are reached from outside the class.
            LoadProjection(policyNumber).ContinueWith(task => onFinished(task.IsCompletedSuccessfully ? task.Result : ServiceResult<ProjectionResult>.Default()));
        }

        /// <summary>
        /// Stored content takes precedence over the service, and nothing here checks its age, so a
        /// saved entry is returned until the repository entry is removed.
        /// </summary>
        public async Task<Result<PaymentDescriptions>> GetPaymentDescriptions()
        {
            if (await _paymentDescriptionsRepository.DoesExist<PaymentDescriptions>())
            {
                return new Result<PaymentDescriptions>(await _paymentDescriptionsRepository.Get<PaymentDescriptions>());
            }

            // Reached only when nothing is stored; a successful fetch also saves the content, so
            // later calls are served from the repository.
            return await GetPaymentDescriptionsFromService();
        }

        /// <summary>
        /// No argument checks are made here. A null error on the service result means success and
        /// yields an empty Result; otherwise the error is mapped to a domain ServiceError.
        /// </summary>
        public async Task<Result> UpdateBeneficiaries(IList<Beneficiaries> beneficiaries, string securePolicyNumber)
        {
            using (var cancellationTokenSource = CreateCancellationTokenSource())
            {
                var serviceResults = await _pensionService.UpdateBeneficiariesAsync(beneficiaries, securePolicyNumber, cancellationTokenSource.Token);
                return serviceResults.Error == null ? new Result() : new Result(_serviceErrorMapper.MapServiceError<ServiceError>(serviceResults.Error));
            }
        }

        public async Task<ServiceResult<ChangeRetirementDateCaveatsResult>> GetRetirementCaveats(string securePolicyNumber)
        {
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));

            // Takes the secure number directly, so no customer lookup happens and the key uses the
            // caller's value as given.
            var retirementCaveatsCacheKey = $"GetRetirementCaveats:{securePolicyNumber}";
            if (_serviceResultCache.HasResult<ChangeRetirementDateCaveatsResult>(retirementCaveatsCacheKey))
            {
                return _serviceResultCache.GetResult<ChangeRetirementDateCaveatsResult>(retirementCaveatsCacheKey);
            }

            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.ChangeRetirementAgeTimeoutSeconds))
            {
                return await _changeRetirementDateService.GetCaveatsAsync(securePolicyNumber, cancellationTokenSource.Token);
            }
        }

        public async Task<Result> ChangeRetirementDate(string securePolicyNumber, DateTime newRetirementDate)
        {
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));
            Throw.IfNull(newRetirementDate, nameof(newRetirementDate));

            // Shares the retirement timeout setting with GetRetirementCaveats; a successful change
            // returns an empty Result that carries no data.
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.ChangeRetirementAgeTimeoutSeconds))
            {
                var results = await _changeRetirementDateService.ChangeRetirementDateAsync(securePolicyNumber, newRetirementDate, cancellationTokenSource.Token);
                return results.Error == null ? new Result() : new Result(_serviceErrorMapper.MapServiceError<ServiceError>(results.Error));
            }
        }

        /// <summary>
        /// Builds the content description from the constants and the configured area, fetches under
        /// the default timeout and saves the content on success.
        /// </summary>
        private async Task<Result<PaymentDescriptions>> GetPaymentDescriptionsFromService()
        {
            var contentArea = _serverConfig.Api.PensionSinglePaymentDescriptionsContentArea;
            var contentDescription = new ContentDescription(ContentIdentifier, contentArea, ContentVersion, ContentLocale);

            ServiceResult<PaymentDescriptionsContent> serviceResult;
            using (var tokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
            {
                // The validator is handed to the retrieval call together with the location and
                // flag as given; any failure comes back as an error on the result, not as an
                // exception thrown here.
                serviceResult = await _contentRetrievalService.RetrieveContentAsync(contentDescription, ContentLocation.Local, _contentValidator, tokenSource.Token, false);
                if (serviceResult.Error == null)
                {
                    // Only successful content is saved, so an error leaves whatever is in the
                    // repository unchanged.
                    await UpdateRepository(serviceResult.ResultData.Content);
                }
            }

            // The service error itself is not passed on: every failure is turned into a
            // NoResultError, so callers cannot tell a timeout from invalid content.
            return serviceResult.Error == null ? new Result<PaymentDescriptions>(serviceResult.ResultData.Content) : new Result<PaymentDescriptions>(new NoResultError());
        }

        /// <summary>
        /// If Update reports failure the stored entry is removed, so a later GetPaymentDescriptions
        /// finds nothing stored and asks the service again instead of reading an entry that failed
        /// to update.
        /// </summary>
        private async Task UpdateRepository(PaymentDescriptions content)
        {
            if (!await _paymentDescriptionsRepository.Update(content))
            {
                await _paymentDescriptionsRepository.Remove<PaymentDescriptions>();
            }
        }

        private async Task<ServiceResult<ProjectionResult>> LoadProjection(string policyNumber)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));

            var securePolicyNumber = await GetSecurePolicyNumber(policyNumber);
            var projectionKey = $"GetProjection:{securePolicyNumber}";
            // Same cache-first pattern as the public loaders, with the projection result coming
            // from the prediction service.
            if (_serviceResultCache.HasResult<ProjectionResult>(projectionKey))
            {
                return _serviceResultCache.GetResult<ProjectionResult>(projectionKey);
            }

            using (var cancellationTokenSource = CreateCancellationTokenSource())
            {
                return await _predictionService.GetProjectionAsync(securePolicyNumber, cancellationTokenSource.Token);
            }
        }

        /// <summary>
        /// Reads the stored customer on every call; the product lookup is null-conditional, so an
        /// unknown policy number returns null rather than throwing.
        /// </summary>
        private async Task<string> GetSecurePolicyNumber(string policyNumber)
        {
            var customer = await _customerRepository.Get<Models.Customer.Customer>();
            return customer.GetProduct(policyNumber)?.SecurePolicyNumber;
        }

        private async Task<string> GetSecurePolicyAccountNumber(string policyNumber)
        {
            var customer = await _customerRepository.Get<Models.Customer.Customer>();
            var product = customer.GetProduct(policyNumber);
            var secureIdentifier = product?.SecurePolicyNumber;
            // For a pension product with the named provider, the customer's matching account
            // secure number replaces the policy one, so support is keyed by account; if that
            // account is missing the identifier becomes null.
            if (product is PensionProduct pensionProduct && pensionProduct.IsPensionWithProvider("MyMoney"))
                secureIdentifier = customer.GetMyMoneyAccount(policyNumber)?.SecureAccountNumber;

            return secureIdentifier;
        }

        /// <summary>
        /// Default-timeout source used by loaders without their own timeout setting; each caller
        /// owns the returned source and disposes it with using.
        /// </summary>
        private CancellationTokenSource CreateCancellationTokenSource()
        {
            return _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);
        }
    }
}
