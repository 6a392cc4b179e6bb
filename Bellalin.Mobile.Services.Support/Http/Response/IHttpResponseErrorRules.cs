using System;
using System.Net.Http;

namespace Bellalin.Mobile.Services.Support.Http.Response
{
    public interface IHttpResponseErrorRules
    {
        /// <summary>
        /// Test that the HttpResponseMessage can be categorised as an error type.
        /// If the status code is indicative of an error condition, return the error
        /// condition as an exception
        /// </summary>
        /// <param name="responseMessage">the HttpResponseMessage to check</param>
        /// <param name="ex">an exception describes the failure, </param>
        /// <returns>true if the the error is recognised, otherwise false. Set to true even if the status indicates success.
        /// </returns>
        bool IsRecognisedError(HttpResponseMessage responseMessage, out Exception ex);
    }
}
