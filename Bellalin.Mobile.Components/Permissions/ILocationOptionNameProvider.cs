namespace Bellalin.Mobile.Components.Permissions
{
    /// <summary>
    /// The name the platform's permission screen gives the option that allows location access
    /// all the time, for texts that tell the user which option to pick.
    /// </summary>
    public interface ILocationOptionNameProvider
    {
        string GetBackgroundLocationOptionName();
    }
}
