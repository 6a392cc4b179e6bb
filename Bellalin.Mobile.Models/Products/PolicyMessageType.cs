/*
 * Policy message kinds with None at zero, numbered in declaration order and covering renewal,
 * stop, cancellation, arrears, new business, suspension and lapse cases.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum PolicyMessageType
    {
        None,
        RenewalNonContinuousFixedPriceOffered,
        RenewalNonContinuousFixedPriceAcceptedRenewalTwo,
        RenewalContinuousRenewalTwo,
        RenewalNonContinuousWithDiscount,
        RenewalNonContinuousNoDiscount,
        RenewalContinuousFixedPriceAccepted,
        RenewalContinuousFixedPriceOffered,
        RenewalContinuous,
        RenewalContinuousFutureDatedDueFixedPriceAccepted,
        RenewalContinuousFutureDatedDueFixedPriceOffered,
        RenewalContinuousFutureDatedCompleted,
        RenewalContinuousFutureDatedOnOrAfterRenewal,
        PolicyOnStopFutureDatedDue,
        PolicyOnStopNoChangesDue,
        FutureDatedCancellation,
        InArrears,
        NewBusinessMotorNotYetInForce,
        NewBusinessHomeNotYetInForce,
        MotorAtLeastOneCardHasCoverSuspended,
        /// <summary>
        /// Lapsed7Days is 20, Lapsed30Days 21 and LapsedMoreThan30Days 22; inserting a member
        /// earlier shifts these numbers.
        /// </summary>
        Lapsed7Days,
        Lapsed30Days,
        LapsedMoreThan30Days
    }
}
