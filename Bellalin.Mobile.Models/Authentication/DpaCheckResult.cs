/*
 * Check outcome; Success is the zero value, so default(DpaCheckResult) reads as Success.
 */
namespace Bellalin.Mobile.Models.Authentication
{
    public enum DpaCheckResult
    {
        Success,
        Failed,
        Locked,
        Unknown
    }
}
