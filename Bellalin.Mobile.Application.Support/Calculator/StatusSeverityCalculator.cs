/*
 * Maps a product's validity state, taken from the injected IPolicyValidityStateCalculator, to one
 * of three severity levels. The two public overloads differ only in which GetState they call. The
 * shared switch makes eight states Critical, ExpiringWarning the only Warning, and everything else
 * Ok.
 */
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Application.Support.Calculator
{
    public class StatusSeverityCalculator : IStatusSeverityCalculator
    {
        private readonly IPolicyValidityStateCalculator _validityStateCalculator;

        public StatusSeverityCalculator(IPolicyValidityStateCalculator validityStateCalculator)
        {
            _validityStateCalculator = validityStateCalculator;
        }

        public StatusSeverity GetStatusSeverity(StatableInsuranceProduct product) => GetStatusSeverity(_validityStateCalculator.GetState(product));

        public StatusSeverity GetStatusSeverity(RenewableInsuranceProduct product) => GetStatusSeverity(_validityStateCalculator.GetState(product));

        private StatusSeverity GetStatusSeverity(PolicyValidityState validityState)
        {
            switch (validityState)
            {
                case PolicyValidityState.Expiring:
                case PolicyValidityState.Expired:
                case PolicyValidityState.RenewalDue:
                case PolicyValidityState.Lapsed:
                case PolicyValidityState.Deactivated:
                case PolicyValidityState.ExpiringCritical:
                case PolicyValidityState.ExpiringImminent:
                case PolicyValidityState.MidTermAdjust:
                    return StatusSeverity.Critical;

                case PolicyValidityState.ExpiringWarning:
                    return StatusSeverity.Warning;

                // Includes Current, Renewing, EmailSent, RenewalPending, ExpiringInformational,
                // Cancelled, Pending and Unknown, so none of these raises the severity.
                default:
                    return StatusSeverity.Ok;
            }
        }
    }
}
