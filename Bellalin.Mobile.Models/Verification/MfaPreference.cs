namespace Bellalin.Mobile.Models.Verification
{
    /// <summary>
    /// The second factor the user has chosen for sign-in.
    /// </summary>
    public enum MfaPreference
    {
        Off,
        Disabled,
        MobilePhone,
        YubiKey
    }
}
