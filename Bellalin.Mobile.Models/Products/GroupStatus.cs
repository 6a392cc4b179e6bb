/*
 * Group statuses, defaulting to Unknown; Compliance aliases PendingCompliance, which is distinct
 * from Pending.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum GroupStatus
    {
        Unknown,
        Active,
        PreInvestment,
        Closing,
        Closed,
        Suspended,
        Prospect,
        PendingCompliance,
        Pending,
        NoActivePlans,
        Renewal,
        Unavailable,
        Compliance = PendingCompliance,
        None = Unknown
    }
}
