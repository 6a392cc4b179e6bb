namespace Bellalin.Mobile.Services.Content
{
    /// <summary>
    /// Where content is read from: bundled with the app, or fetched from the content server that
    /// ServerConfiguration names.
    /// </summary>
    public enum ContentLocation
    {
        Local,
        Remote,

        /// <summary>The names callers use for a fetch from the content server; each is Remote.</summary>
        Server = Remote,
        Internal = Remote,
        ServiceThenCache = Remote
    }
}
