/*
 * Unlock outcome; SuccessWithLogout is first, so it is the default value.
 */
namespace Bellalin.Mobile.Models.Authentication
{
    public enum DpaUnlockResult
    {
        SuccessWithLogout,
        Success,
        Failed
    }
}
