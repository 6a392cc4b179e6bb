using System.Net.Http;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// Builds the HTTP response a simulated response describes, for the request it answers.
    /// </summary>
    public interface IHttpResponseBuilder
    {
        HttpResponseMessage BuildResponse(HttpRequestMessage requestMessage, SimulatedHttpResponse simulatedResponse);
    }
}
