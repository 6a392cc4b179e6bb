/*
 * Loads the pension product behind a policy number and exposes display values from it.
 * InitializeValues looks the product up on the customer and falls back to fetching a matching
 * platform sub-account. The product is kept only if it has a fund value; the visibility behaviour
 * is then initialized with it and whichever beneficiary, monthly value and projection loads the
 * product allows are started. Those loads report through the OnBeneficiariesLoaded,
 * OnPensionLoaded and OnProjectionLoaded callbacks, so these must be assigned before
 * InitializeValues. Until a product is stored, the boolean and value properties return false or
 * null and the header falls back to the plain pension value header.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class PensionValuesOperation : IPensionValuesOperation
    {
        /// <summary>
        /// Stays null until InitializeValues finds a pension product with a fund value; the
        /// properties check it before use.
        /// </summary>
        private PensionProduct _pensionProduct;

        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IPensionDetailsDataBehavior _pensionDetailsDataBehavior;
        private readonly IPensionVisibilityBehavior _pensionVisibilityBehavior;
        private readonly IPensionDetailResources _pensionDetailResources;

        public PensionProduct PensionProduct => _pensionProduct;

        /// <summary>
        /// Products whose provider equals the literal compared here get a header formatted with
        /// their display name; any other provider, or no product at all, gets the plain pension
        /// value header.
        /// </summary>
        public string FundValueHeader =>
            (_pensionProduct?.PensionProvider == "MyMoney")
                ? string.Format(_pensionDetailResources.AccountValueHeaderFormat, _pensionProduct?.DisplayName)
                : _pensionDetailResources.PensionValueHeader;

        public bool ShowDeterministicDetails =>
            _pensionProduct != null && _pensionVisibilityBehavior.ShowDeterministicDetails;

        public bool DisplayFundMonthlyValues =>
            _pensionProduct != null && _pensionVisibilityBehavior.DisplayFundMonthlyValues;

        /// <summary>
        /// Null propagation covers the whole chain, so with no product this returns null; a stored
        /// product always has a non-null FundValue, so reading Value does not throw.
        /// </summary>
        public string FundValue => _pensionProduct?.FundValue.Value.ToCurrencyString();

        public bool FundValueHasPositiveValue =>
            _pensionProduct != null && _pensionProduct.FundValue.IsPositiveValue();

        /// <summary>
        /// Header text includes the product's retirement age; null when no product is loaded.
        /// </summary>
        public string PensionDeterministicDetailsHeader =>
            _pensionProduct != null
                ? string.Format(_pensionDetailResources.PensionDeterministicDetailsHeaderFormat, _pensionProduct.RetirementAge)
                : null;

        /// <summary>
        /// These delegates are passed to the data behaviour as values when the loads start, so
        /// assigning them after InitializeValues does not change the callbacks of loads already
        /// started.
        /// </summary>
        public Action<ServiceResult<BeneficiariesResult>> OnBeneficiariesLoaded { get; set; }

        public Action<ServiceResult<PensionResult>> OnPensionLoaded { get; set; }

        public Action<ServiceResult<ProjectionResult>> OnProjectionLoaded { get; set; }

        public PensionValuesOperation(
            IBasicRepository<Customer> customerRepository,
            IPensionDetailsDataBehavior pensionDetailsDataBehavior,
            IPensionVisibilityBehavior pensionVisibilityBehavior,
            IPensionDetailResources pensionDetailResources)
        {
            _customerRepository = customerRepository;
            _pensionDetailsDataBehavior = pensionDetailsDataBehavior;
            _pensionVisibilityBehavior = pensionVisibilityBehavior;
            _pensionDetailResources = pensionDetailResources;
        }

        public async Task<bool> InitializeValues(string policyNumber)
        {
            var valuesInitialized = false;

            var customer = await _customerRepository.Get<Customer>();
            var product = await GetProduct(customer, policyNumber);
            var pensionProduct = product as PensionProduct;

            if (pensionProduct?.FundValue != null)
            {
                _pensionProduct = pensionProduct;
                _pensionVisibilityBehavior.Init(pensionProduct);
                valuesInitialized = true;

                // Runs only for an accepted product; the loads are not awaited here, and their
                // results come back only through the callbacks.
                LoadAdditionalDataIfNeeded(policyNumber);
            }

            return valuesInitialized;
        }

        private void LoadAdditionalDataIfNeeded(string policyNumber)
        {
            // Each flag is checked on its own and a missing availability object counts as false,
            // so anywhere from zero to three loads start.
            if (_pensionProduct.AdditionalInformationAvailability?.ViewBeneficiaries ?? false)
            {
                _pensionDetailsDataBehavior.LoadBeneficiaries(policyNumber, OnBeneficiariesLoaded);
            }

            if (_pensionProduct.AdditionalInformationAvailability?.ViewPensionToday ?? false)
            {
                _pensionDetailsDataBehavior.LoadFundMonthlyValues(policyNumber, OnPensionLoaded);
            }

            if (_pensionProduct.AdditionalInformationAvailability?.ViewDeterministicDetails ?? false)
            {
                _pensionDetailsDataBehavior.LoadProjection(policyNumber, OnProjectionLoaded);
            }
        }

        private async Task<Product> GetProduct(Customer customer, string policyNumber)
        {
            // The customer's own product list is checked first; only a null result triggers the
            // sub-account fetch.
            var product = customer.GetProduct(policyNumber) ?? await SyncSubAccountProduct(customer, policyNumber);
            return product;
        }

        private async Task<Product> SyncSubAccountProduct(Customer customer, string policyNumber)
        {
            Product product = null;
            // Searches the sub-accounts of every account under MyMoneyAccounts for the first one
            // whose AccountNumber equals the policy number.
            var subAccount = customer.PlatformAccounts.MyMoneyAccounts
                .SelectMany(mma => mma.SubAccounts, (mma, sa) => new { mma, sa })
                .Where(a => a.sa.AccountNumber == policyNumber)
                .Select(a => a.sa)
                .FirstOrDefault();

            if (subAccount != null)
            {
                // The fetch uses the sub-account's SecureAccountNumber, not the policy number;
                // with no match, null is returned and InitializeValues reports false.
                product = await _pensionDetailsDataBehavior.LoadSubAccount(subAccount.SecureAccountNumber);
            }

            return product;
        }
    }
}
