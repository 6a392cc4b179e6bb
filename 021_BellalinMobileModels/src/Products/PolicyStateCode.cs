namespace Bellalin.Mobile.Models.Products
{
    /// <summary>
    /// Unknown is the default value. State1, State2, State4B and State4C have only bare names, so
    /// their meaning is not shown here.
    /// </summary>
    public enum PolicyStateCode
    {
        Unknown,
        State1,
        State2,
        RenewalNonContinuous,
        RenewalNonContinuousWithDiscount,
        RenewalNonContinuousRenewalPaid,
        State4B,
        State4C,
        RenewalContinuous,
        RenewalContinuousFutureDated,
        RenewalContinuousFutureDatedOnOrAfter,
        PolicyOnStopNoChangesDue,
        PolicyOnStopFutureDatedDue,
        FutureDatedCancellation,
        InArrears,
        NewBusinessNotYetInForce,
        Expired,
        Quote,
        Suspended,
        Invalid
    }
}
