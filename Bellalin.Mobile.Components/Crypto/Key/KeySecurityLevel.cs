namespace Bellalin.Mobile.Components.Crypto.Key
{
    /// <summary>
    /// How strongly a stored key is protected by the device.
    /// </summary>
    public enum KeySecurityLevel
    {
        None,
        Internal,
        Low,
        Software,
        Default,
        SecureHardware,
        UserPresence,
        Biometrics
    }
}
