using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// Writes responses and failures in the simulated response format, and reads them back.
    /// </summary>
    public interface ISimulatedHttpResponseSerializer
    {
        Task<string> SerializeSimulatedResponse(HttpResponseMessage responseMessage, int delayMilliseconds);

        Task<string> SerializeSimulatedResponse(Exception exception, int delayMilliseconds);

        SimulatedHttpResponse DeserializeSimulatedResponse(string serializedResponse);
    }
}
