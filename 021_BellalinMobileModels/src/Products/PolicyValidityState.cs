namespace Bellalin.Mobile.Models.Products
{
    /// <summary>
    /// Unknown is the default value. The Long, Medium and Short suffixes come in that order within
    /// each approaching group.
    /// </summary>
    public enum PolicyValidityState
    {
        Unknown,
        ApiError,
        AutoRenewalDistant,
        AutoRenewalApproachingLong,
        AutoRenewalApproachingMedium,
        AutoRenewalApproachingShort,
        ExpiryDistant,
        ExpiryApproachingLong,
        ExpiryApproachingMedium,
        ExpiryApproachingShort,
        RenewalPaid,
        LapsedShort,
        LapsedLong,
        OutstandingQuery,
        InArrears,
        NotStarted,
        Suspended,
        Cancelled,
        Current,
        Deactivated,
        EmailSent,
        Expired,
        Expiring,
        ExpiringCritical,
        ExpiringImminent,
        ExpiringInformational,
        ExpiringWarning,
        Lapsed,
        MidTermAdjust,
        Pending,
        RenewalDue,
        RenewalPending,
        Renewing
    }
}
