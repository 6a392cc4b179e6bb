/*
 * Lists the retry behaviours a caller can pick, with None as zero.
 */
namespace Bellalin.Mobile.Services.Support.Http.Resilience
{
    public enum HttpResiliencePolicy
    {
        None = 0,
        StandardHttpResilience = 1,
        SinglePaymentHttpResilience = 2,
        RetryForAWhileThenThrow = 3
    }
}
