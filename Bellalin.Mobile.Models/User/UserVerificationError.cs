namespace Bellalin.Mobile.Models.User
{
    /// <summary>
    /// Why verifying the user failed.
    /// </summary>
    public enum UserVerificationError
    {
        Unknown
    }
}
