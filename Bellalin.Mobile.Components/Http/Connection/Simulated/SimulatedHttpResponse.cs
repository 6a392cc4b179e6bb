using System.Collections.Generic;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// A recorded HTTP response (or failure) that stand-alone builds play back instead of going to the network.
    /// </summary>
    public class SimulatedHttpResponse
    {
        public int StatusCode { get; set; }

        public string ReasonPhrase { get; set; }

        public string ContentType { get; set; }

        public string Content { get; set; }

        public IDictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// How long to wait before answering, to mimic the network.
        /// </summary>
        public int DelayMilliseconds { get; set; }

        /// <summary>
        /// Set when the recorded request failed instead of getting a response.
        /// </summary>
        public string ExceptionType { get; set; }

        public string ExceptionMessage { get; set; }
    }
}
