/// <summary>
/// Biometric login preference in the global namespace; the last three members are aliases.
/// </summary>
public enum BiometricsLoginPreference
{
    Unknown,
    Off,
    On,
    Activate,
    NotActivate,
    Pending,
    None = Unknown,
    Disabled = Off,
    Enabled = On
}
