namespace Bellalin.Mobile.Components.UriInvocation
{
    /// <summary>
    /// A link opened inside the app, which can be closed again.
    /// </summary>
    public interface IInternalUriInvocation
    {
        void Close();
    }
}
