namespace Bellalin.Mobile.Components.Environment
{
    /// <summary>
    /// The installed app's identity and version.
    /// </summary>
    public interface IAppInfo
    {
        string AppVersion { get; }

        string AppId { get; }

        string AppName { get; }
    }
}
