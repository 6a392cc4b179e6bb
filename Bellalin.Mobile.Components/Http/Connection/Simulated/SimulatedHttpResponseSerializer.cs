/*
 * Converts a received HttpResponseMessage, or an exception a request threw, into indented JSON of
 * a SimulatedHttpResponse with a playback delay, and parses that JSON back.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// Simulated responses are kept as JSON.
    /// </summary>
    public class SimulatedHttpResponseSerializer : ISimulatedHttpResponseSerializer
    {
        public async Task<string> SerializeSimulatedResponse(HttpResponseMessage responseMessage, int delayMilliseconds)
        {
            // Each multi-valued header is flattened into one comma-joined string, so a header with
            // values "a" and "b" is stored as "a,b".
            var simulatedResponse = new SimulatedHttpResponse
            {
                StatusCode = (int)responseMessage.StatusCode,
                ReasonPhrase = responseMessage.ReasonPhrase,
                DelayMilliseconds = delayMilliseconds,
                Headers = responseMessage.Headers.ToDictionary(header => header.Key, header => string.Join(",", header.Value))
            };

            if (responseMessage.Content != null)
            {
                // Of the content headers only the media type is kept; charset and the rest are
                // dropped.
                simulatedResponse.ContentType = responseMessage.Content.Headers.ContentType?.MediaType;
                simulatedResponse.Content = await responseMessage.Content.ReadAsStringAsync();
            }

            return JsonConvert.SerializeObject(simulatedResponse, Formatting.Indented);
        }

        /// <summary>
        /// A failure keeps only the exception's full type name and message, leaving status and
        /// content at their defaults; the work is synchronous and its result is wrapped in a
        /// completed task.
        /// </summary>
        public Task<string> SerializeSimulatedResponse(Exception exception, int delayMilliseconds)
        {
            var simulatedResponse = new SimulatedHttpResponse
            {
                DelayMilliseconds = delayMilliseconds,
                ExceptionType = exception.GetType().FullName,
                ExceptionMessage = exception.Message
            };

            return Task.FromResult(JsonConvert.SerializeObject(simulatedResponse, Formatting.Indented));
        }

        public SimulatedHttpResponse DeserializeSimulatedResponse(string serializedResponse) =>
            JsonConvert.DeserializeObject<SimulatedHttpResponse>(serializedResponse);
    }
}
