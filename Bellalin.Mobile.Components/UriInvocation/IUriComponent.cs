using System;

namespace Bellalin.Mobile.Components.UriInvocation
{
    /// <summary>
    /// Opens links, in another app or inside this one.
    /// </summary>
    public interface IUriComponent
    {
        bool CanUriSchemeBeInvoked(string scheme);

        void InvokeUriExternally(Uri uri);

        void InvokeAppUriExternally(Uri uri);

        IInternalUriInvocation InvokeUriInternally(Uri uri);
    }
}
