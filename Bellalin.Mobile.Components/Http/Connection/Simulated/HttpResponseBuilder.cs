/*
 * Turns a deserialized simulated response into a real HttpResponseMessage, so calling code handles
 * it like a reply from the network.
 */
using System.Net;
using System.Net.Http;
using System.Text;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    public class HttpResponseBuilder : IHttpResponseBuilder
    {
        /// <summary>
        /// Used only when the simulated response names no content type.
        /// </summary>
        private const string DefaultContentType = "application/json";

        public HttpResponseMessage BuildResponse(HttpRequestMessage requestMessage, SimulatedHttpResponse simulatedResponse)
        {
            // The integer status is cast straight to HttpStatusCode, so even a number the enum
            // does not name becomes the status.
            var responseMessage = new HttpResponseMessage((HttpStatusCode)simulatedResponse.StatusCode)
            {
                RequestMessage = requestMessage,
                ReasonPhrase = simulatedResponse.ReasonPhrase
            };

            // A null body sets no content, while an empty string still gets a StringContent.
            if (simulatedResponse.Content != null)
            {
                responseMessage.Content = new StringContent(simulatedResponse.Content, Encoding.UTF8,
                    simulatedResponse.ContentType ?? DefaultContentType);
            }

            if (simulatedResponse.Headers != null)
            {
                foreach (var header in simulatedResponse.Headers)
                {
                    // TryAddWithoutValidation skips format checks and returns false, instead of
                    // throwing, for a header that cannot go on the response headers. That result
                    // is ignored, so such a header is dropped without notice.
                    responseMessage.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            return responseMessage;
        }
    }
}
