/*
 * Translates Java-side network exceptions into HttpConnectionException values carrying an error
 * type that shared code can act on.
 */
using System;

using Bellalin.Mobile.Components.Http.Connection;

using Java.Net;

namespace Bellalin.Mobile.Components.Http.Droid.Connection
{
    public class DroidNativeHttpErrorHandler : INativeHttpErrorHandler
    {
        public HttpConnectionException ConvertNativeError(Exception ex)
        {

            HttpConnectionException convertedError = null;

            // UnknownHostException is tested first because it is itself a Java Throwable. The
            // timeout case matches only that exact cancellation message. Anything else, .NET
            // exceptions included, becomes an untyped error whose text includes ex.Message, so ex
            // must not be null.
            if (ex is UnknownHostException unknownHostException)
            {
                convertedError = new HttpConnectionException(HttpConnectionErrorType.NoRoute, "Unable to connect to HTTP resource", unknownHostException);
            }
            else if (ex is Java.Lang.Throwable cancelledRequestException && cancelledRequestException.Message == "The operation was cancelled")
            {
                convertedError = new HttpConnectionException(HttpConnectionErrorType.Timeout, "Timed out waiting for response", cancelledRequestException);
            }
            else
            {
                convertedError = new HttpConnectionException("Unknown error occured: " + ex.Message, ex);
            }

            return convertedError;
        }
    }
}
