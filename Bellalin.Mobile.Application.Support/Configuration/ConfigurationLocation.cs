namespace Bellalin.Mobile.Application.Support.Configuration
{
    /// <summary>
    /// Where a configuration file is read from: Embedded is a resource built into an assembly;
    /// every other value is a file that the resource loader reads from the app's storage.
    /// </summary>
    public enum ConfigurationLocation
    {
        Embedded,
        Internal,
        Local,
        External
    }
}
