using System;

namespace Bellalin.Mobile.Components.Http.Connection
{
    /// <summary>
    /// Turns a platform-specific network error into an <see cref="HttpConnectionException"/>.
    /// </summary>
    public interface INativeHttpErrorHandler
    {
        HttpConnectionException ConvertNativeError(Exception ex);
    }
}
