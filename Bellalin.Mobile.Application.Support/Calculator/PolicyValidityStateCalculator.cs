/*
 * Turns a product's policy state code and its cover or renewal dates into a PolicyValidityState.
 * The code counts only when the product has a last cover date or a renewal date; otherwise it
 * becomes Unknown and is shown as Pending. Codes for live or renewing policies go to
 * GetExpiryState, which sorts the days left into bands at 30, 3 and 1. It counts to the renewal
 * date for auto-renewing products and to the last cover date otherwise. All day counts use the
 * injected provider's current UTC time.
 */
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Application.Support.Calculator
{
    public class PolicyValidityStateCalculator : IPolicyValidityStateCalculator
    {
        /// <summary>
        /// Band limits shared by the expiry and lapse checks; the lapse check only uses the 30-day
        /// one.
        /// </summary>
        private const int DaysPassedShortMax = 1;
        private const int DaysPassedMediumMax = 3;
        private const int DaysPassedLongMax = 30;

        private readonly IDateTimeProvider _dateTimeProvider;

        public PolicyValidityStateCalculator(IDateTimeProvider dateTimeProvider)
        {
            _dateTimeProvider = dateTimeProvider;
        }

        public PolicyValidityState GetState(StatableInsuranceProduct product)
        {
            var stateCode = GetStateCode(product);

            switch (stateCode)
            {
                case PolicyStateCode.Unknown:
                    return PolicyValidityState.Pending;

                case PolicyStateCode.RenewalDue:
                    return PolicyValidityState.RenewalDue;

                case PolicyStateCode.Lapsed:
                    return GetLapsedState(product);

                case PolicyStateCode.Current:
                case PolicyStateCode.MTASubmitted:
                case PolicyStateCode.MTAQuoted:
                case PolicyStateCode.RenewalOffered:
                case PolicyStateCode.ManuallyRenewalOffered:
                    // A null opt-in counts as not auto-renewing, so the last cover date decides.
                    return GetExpiryState(product, product.AutoRenewalOptIn ?? false);

                case PolicyStateCode.Cancelled:
                    return PolicyValidityState.Cancelled;

                case PolicyStateCode.RenewalPending:
                case PolicyStateCode.RenewalQuoted:
                case PolicyStateCode.RenewalFailed:
                    return GetExpiryState(product, product.AutoRenewalOptIn ?? false);

                case PolicyStateCode.ExpiredCover:
                case PolicyStateCode.ExpiredRenewal:
                    return PolicyValidityState.Expired;

                case PolicyStateCode.AutoRenewal:
                    return PolicyValidityState.Expiring;

                case PolicyStateCode.MTAPAYG:
                    return PolicyValidityState.MidTermAdjust;

                default:
                    return PolicyValidityState.Unknown;
            }
        }

        /// <summary>
        /// Products without a state code are judged by dates alone; a null last cover date gives
        /// Unknown.
        /// </summary>
        public PolicyValidityState GetState(RenewableInsuranceProduct product) => product.LastDateOfCover == null ? PolicyValidityState.Unknown : GetExpiryState(product, product.AutoRenewalOptIn ?? false);

        /// <summary>
        /// The cast selects the state-code overload; the single-trip rule is then applied to its
        /// result.
        /// </summary>
        public PolicyValidityState GetState(TravelProduct product)
        {
            var state = GetState(product as StatableInsuranceProduct);

            // Single-trip cover turns every other state, Expired and Cancelled included, into
            // ExpiringInformational; only Deactivated, Lapsed, Unknown and Pending are kept.
            if (product.CoverType == TravelCoverType.Single && state != PolicyValidityState.Deactivated && state != PolicyValidityState.Lapsed && state != PolicyValidityState.Unknown && state != PolicyValidityState.Pending)
            {
                state = PolicyValidityState.ExpiringInformational;
            }

            return state;
        }

        /// <summary>
        /// A null PolicyRenewalState or StateCode also gives Unknown. The renewal date is only
        /// consulted for renewable products.
        /// </summary>
        private static PolicyStateCode GetStateCode(StatableInsuranceProduct product) => product.PolicyRenewalState?.StateCode is PolicyStateCode policyStateCode && (product.LastDateOfCover != null || (product as RenewableInsuranceProduct)?.RenewalDate != null) ? policyStateCode : PolicyStateCode.Unknown;

        private PolicyValidityState GetLapsedState(InsuranceProduct product)
        {
            var state = PolicyValidityState.Unknown;

            var daysLapsed = InsuranceIntervalCalculator.DaysLapsed(product, _dateTimeProvider.CurrentDateTimeUtc());
            // Counted from the last cover date: 29 days gives Lapsed, 30 or more Deactivated, and
            // a negative count stays Unknown.
            if (daysLapsed >= DaysPassedLongMax)
            {
                state = PolicyValidityState.Deactivated;
            }
            else if (daysLapsed >= 0) // for future expired dates it will fallback to "Unknown" state
            {
                state = PolicyValidityState.Lapsed;
            }
            return state;
        }

        private PolicyValidityState GetExpiryState(RenewableInsuranceProduct product, bool isAutoRenewal) {
            var state = PolicyValidityState.Unknown;

            var daysToExpiry = isAutoRenewal
                ? InsuranceIntervalCalculator.DaysToRenewal(product, _dateTimeProvider.CurrentDateTimeUtc())
                : InsuranceIntervalCalculator.DaysToExpiry(product, _dateTimeProvider.CurrentDateTimeUtc());

            // Without auto-renewal, 31 or more days gives ExpiringInformational, 4 to 30
            // ExpiringWarning, 2 or 3 ExpiringCritical and 0 or 1 ExpiringImminent; a negative
            // count goes to GetLapsedState. With auto-renewal the same bands give Current,
            // RenewalPending, EmailSent and Renewing, and a negative count stays Unknown.
            if (daysToExpiry > DaysPassedLongMax)
            {
                state = isAutoRenewal ? PolicyValidityState.Current : PolicyValidityState.ExpiringInformational;
            }
            else if (daysToExpiry > DaysPassedMediumMax)
            {
                state = isAutoRenewal ? PolicyValidityState.RenewalPending : PolicyValidityState.ExpiringWarning;
            }
            else if (daysToExpiry > DaysPassedShortMax)
            {
                state = isAutoRenewal ? PolicyValidityState.EmailSent : PolicyValidityState.ExpiringCritical;
            }
            else if (daysToExpiry >= 0)
            {
                state = isAutoRenewal ? PolicyValidityState.Renewing : PolicyValidityState.ExpiringImminent;
            }
            else if (daysToExpiry < 0 && !isAutoRenewal)
            {
                state = GetLapsedState(product);
            }
            return state;
        }
    }
}
