/*
 * Decides which pension detail screens, navigation entries and call-to-action items to show for
 * one pension product. Init stores the product and builds the flag lists from its
 * additional-information availability. Almost every property then calls ThrowIfNotInitialized and
 * combines those availability flags with the product's fund value, transfer value, provider and
 * display name, and a few also read cached projection or pension results. No property fetches
 * data, so results that depend on the cache are false until the matching service call has filled
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.Pension.Model;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public class PensionVisibilityBehavior : IPensionVisibilityBehavior
    {
        /// <summary>
        /// Display name that, for a MyMoney pension, hides the "more from your pension" section.
        /// </summary>
        private const string IncomeDrawdownName = "Income drawdown";
        private readonly IServiceResultCache _serviceResultCache;
        private readonly IPensionGuidanceCallEligibilityChecker _pensionGuidanceCallEligibilityChecker;
        private PensionProduct _pensionProduct;
        private List<bool> _manageTabFlags;
        private List<bool> _detailsTabFlags;

        public bool BeneficiariesNavigationVisible
        {
            get
            {
                ThrowIfNotInitialized();
                // The availability object is null-conditional here, so a missing availability
                // object gives false rather than an exception.
                return _pensionProduct.FundValue.IsPositiveOrZeroValue() == true &&
                       _pensionProduct.AdditionalInformationAvailability?.ViewBeneficiaries == true;
            }
        }

        public bool HowMyFundsAreInvestedNavigationVisible
        {
            get
            {
                ThrowIfNotInitialized();
                // Visible when the fund value is non-zero, or when it is zero and the transfer
                // value is missing or negative. A null breakdown makes the comparison null, and
                // null >= 0 is false, so the == false clause passes. A transfer value of 0 or more
                // with zero funds hides the entry.
                return _pensionProduct.AdditionalInformationAvailability != null &&
                       _pensionProduct.AdditionalInformationAvailability.ViewFunds &&
                       (_pensionProduct.FundValue != 0 ||
                        _pensionProduct.TransferValueBreakdown?.TransferValue >= 0 == false);
            }
        }

        public bool YourPaymentBreakdownNavigationVisible
        {
            get
            {
                ThrowIfNotInitialized();
                // Same fund and transfer-value rule as HowMyFundsAreInvestedNavigationVisible,
                // with pensions from the Administrator provider excluded.
                return _pensionProduct.IsPensionWithProvider("Administrator") == false &&
                       _pensionProduct.AdditionalInformationAvailability != null &&
                       _pensionProduct.AdditionalInformationAvailability.ViewMonetaryTransactions &&
                       (_pensionProduct.FundValue != 0 ||
                        _pensionProduct.TransferValueBreakdown?.TransferValue >= 0 == false);
            }
        }

        public bool TransferValueNavigationVisible
        {
            get
            {
                ThrowIfNotInitialized();
                return _pensionProduct.AdditionalInformationAvailability != null &&
                       _pensionProduct.AdditionalInformationAvailability.ViewTransferValue;
            }
        }

        public bool RegularPaymentsVisible
        {
            get
            {
                ThrowIfNotInitialized();
                return _pensionProduct.FundValue.IsPositiveValue() == true &&
                       _pensionProduct.AdditionalInformationAvailability?.ViewChangePersonalContributionCTA == true;
            }
        }

        public bool SinglePaymentVisible
        {
            get
            {
                ThrowIfNotInitialized();
                return _pensionProduct.FundValue.IsPositiveValue() == true &&
                       _pensionProduct.AdditionalInformationAvailability?.SinglePaymentCTA == true;
            }
        }

        public bool ChangeRetirementDateVisible
        {
            get
            {
                ThrowIfNotInitialized();
                return _pensionProduct.FundValue.IsPositiveOrZeroValue() == true &&
                       _pensionProduct.AdditionalInformationAvailability?.ChangeRetirementAgeNativeJourney == true;
            }
        }
        
        public bool TransferPensionFundVisible
        {
            get
            {
                ThrowIfNotInitialized();
                // Requires a strictly positive fund value, so a zero fund hides the transfer
                // option even when the flag is set.
                return _pensionProduct.FundValue > 0 &&
                       _pensionProduct.AdditionalInformationAvailability?.TransferPensionFund == true;
            }
        }
        
        public bool DisplayReplacementCopy
        {
            get
            {
                ThrowIfNotInitialized();
                // The complement of the zero-fund case in the navigation rules: with FundValue 0
                // and TransferValue 0 or more, this is true while those navigation entries are
                // hidden.
                return _pensionProduct.FundValue == 0 &&  _pensionProduct.TransferValueBreakdown?.TransferValue >= 0;
            }
        }

        public bool ShowDeterministicDetails
        {
            get
            {
                ThrowIfNotInitialized();
                // Only reads a projection already cached under this key. Without a cached
                // successful projection, the details stay hidden.
                var projectionCacheKey = $"GetProjection:{_pensionProduct.SecurePolicyNumber}";
                var projectionResponse =
                    _serviceResultCache.GetResult<ProjectionResult>(projectionCacheKey);
                var projectionResult = projectionResponse?.ResultData;

                return _pensionProduct.FundValue > 0 &&
                       _pensionProduct.AdditionalInformationAvailability?.ViewDeterministicDetails == true &&
                       projectionResult != null &&
                       projectionResult.Status == PensionResponseStatus.Success;
            }
        }

        public bool DisplayFundMonthlyValues
        {
            get
            {
                ThrowIfNotInitialized();
                var cacheKey = $"GetPension:{_pensionProduct.SecurePolicyNumber}";
                var response = _serviceResultCache.GetResult<PensionResult>(cacheKey);
                var monthlyValueChange = response?.ResultData?.Pension?.MonthlyValueChange;

                // Needs at least three monthly value changes in the cached pension result, and a
                // positive fund value.
                return monthlyValueChange != null && monthlyValueChange.Count >= 3 && _pensionProduct.FundValue > 0;
            }
        }

        public bool PensionDocumentsVisible
        {
            get
            {
                ThrowIfNotInitialized();
                // Documents are shown only for these two providers, and only when the fund value
                // is zero or positive.
                return (_pensionProduct.IsPensionWithProvider("Diligenta") ||
                       _pensionProduct.IsPensionWithProvider("Calsaro")) &&
                       _pensionProduct.FundValue.IsPositiveOrZeroValue() == true;
            }
        }

        public bool MoreFromYourPensionVisible
        {
            get {
                ThrowIfNotInitialized();
                // Hidden only for MyMoney pensions whose display name matches the drawdown name in
                // any letter case, or when the fund value is negative.
                return !(_pensionProduct.IsPensionWithProvider("MyMoney") &&
                    String.Equals(_pensionProduct.DisplayName, IncomeDrawdownName, StringComparison.CurrentCultureIgnoreCase)) &&
                    _pensionProduct.FundValue.IsPositiveOrZeroValue();
            }
        }
        
        public bool FutureOfYourPensionVisible
        {
            get {
                ThrowIfNotInitialized();
                return _pensionProduct.AdditionalInformationAvailability != null && _pensionProduct.AdditionalInformationAvailability.ViewFutureOfYourPension;
            }
        }
        
        public bool EligibleForOnlineTransferInJourney { 
            get {
                ThrowIfNotInitialized();
                return _pensionProduct.AdditionalInformationAvailability != null && _pensionProduct.AdditionalInformationAvailability.EligibleForOnlineTransferInJourney;
            }
        }
    
        public bool BookGuidanceCallVisible
        {
            get
            {
                // Does not call ThrowIfNotInitialized, so it can be read before Init; the result
                // comes entirely from the eligibility checker.
                return _pensionGuidanceCallEligibilityChecker.EligibleForGuidanceCall;
            } 
        }

        public bool ManageTabVisible
        {
            get
            {
                ThrowIfNotInitialized();
                // Visible if any manage flag is set. Before any availability data has been seen
                // the list is null and the result is false.
                return _manageTabFlags?.Any(flag => flag) == true;
            }
        }

        public PensionVisibilityBehavior(IServiceResultCache serviceResultCache, IPensionGuidanceCallEligibilityChecker pensionGuidanceCallEligibilityChecker)
        {
            _serviceResultCache = serviceResultCache;
            _pensionGuidanceCallEligibilityChecker = pensionGuidanceCallEligibilityChecker;
        }

        /// <summary>
        /// Must be called before any property except BookGuidanceCallVisible, which does not check
        /// the product.
        /// </summary>
        public void Init(PensionProduct product)
        {
            Throw.IfNull(product, nameof(product));
            _pensionProduct = product;
            var info = _pensionProduct.AdditionalInformationAvailability;

            // When availability is null, the flag lists are left as they are.
            if (info != null)
            {
                _detailsTabFlags = new List<bool>
                {
                    info.ViewMonetaryTransactions,
                    info.ViewFunds,
                    info.ViewTransferValue
                };
                // These six flags match the availability flags behind the manage-side items above,
                // such as beneficiaries, payments, transfer, retirement date and
                // future-of-pension.
                _manageTabFlags = new List<bool>
                {
                    info.ViewBeneficiaries,
                    info.SinglePaymentCTA,
                    info.ViewChangePersonalContributionCTA,
                    info.TransferPensionFund,
                    info.ChangeRetirementAgeNativeJourney,
                    info.ViewFutureOfYourPension
                };
            }
        }

        /// <summary>
        /// Only checks that a product has been stored by Init. It does not check the flag lists.
        /// </summary>
        private void ThrowIfNotInitialized()
        {
            if (_pensionProduct == null)
            {
                throw new InvalidOperationException("Class is not initialized, please call Init(product) method first.");
            }
        }
    }
}
