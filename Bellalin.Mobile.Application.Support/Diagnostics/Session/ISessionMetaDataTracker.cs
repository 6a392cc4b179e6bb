namespace Bellalin.Mobile.Application.Support.Diagnostics.Session
{
    /// <summary>
    /// Records values that describe the whole session rather than one operation.
    /// </summary>
    public interface ISessionMetaDataTracker
    {
        void AddMetaDataToSession(string key, string value);
    }
}
