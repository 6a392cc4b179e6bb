namespace Bellalin.Mobile.Components.Environment
{
    /// <summary>
    /// The kind of device, by its form.
    /// </summary>
    public enum DeviceIdiom
    {
        Unknown,
        Phone,
        Tablet,
        Desktop
    }
}
