/*
 * The steps run in a fixed order: name lookup, loading, deserializing, delay, then either a thrown
 * failure or a built response. Because of that order, a simulated failure is thrown only after its
 * delay, just as a slow network error would arrive late.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Http.Connection.Simulated
{
    /// <summary>
    /// Finds the simulated response named for the request's path and method, waits its delay, and
    /// answers with it; a recorded failure is thrown as a connection error.
    /// </summary>
    public class HttpResponseSimulator : IHttpResponseSimulator
    {
        private readonly ISimulatedResponseRegistry _responseRegistry;
        private readonly ISimulatedHttpResponseLoader _responseLoader;
        private readonly ISimulatedHttpResponseSerializer _responseSerializer;
        private readonly IHttpResponseBuilder _responseBuilder;

        public HttpResponseSimulator(ISimulatedResponseRegistry responseRegistry, ISimulatedHttpResponseLoader responseLoader,
            ISimulatedHttpResponseSerializer responseSerializer, IHttpResponseBuilder responseBuilder)
        {
            _responseRegistry = responseRegistry;
            _responseLoader = responseLoader;
            _responseSerializer = responseSerializer;
            _responseBuilder = responseBuilder;
        }

        public async Task<HttpResponseMessage> SimulateResponseAsync(HttpRequestMessage requestMessage, CancellationToken cancellationToken)
        {
            // The query string is part of what the registry receives, together with the method, so
            // the same path with different query text can map to a different name.
            string responseName = _responseRegistry.GetSimulatedResponseName(requestMessage.RequestUri.PathAndQuery, requestMessage.Method);
            string serializedResponse = _responseLoader.LoadSimulatedResponse(responseName);

            // A missing response is raised as a connection exception rather than returned as a
            // status, so callers treat it like a network failure.
            if (serializedResponse == null)
            {
                throw new HttpConnectionException(HttpConnectionErrorType.Unknown, $"No simulated response named {responseName}", null);
            }

            SimulatedHttpResponse simulatedResponse = _responseSerializer.DeserializeSimulatedResponse(serializedResponse);

            // Without this check a delay of -1 would wait forever, and other negative values would
            // make Task.Delay throw. Cancelling the token during the wait ends it with a
            // TaskCanceledException.
            if (simulatedResponse.DelayMilliseconds > 0)
            {
                await Task.Delay(simulatedResponse.DelayMilliseconds, cancellationToken);
            }

            // Only whether ExceptionType is set matters; its value is not used. Every simulated
            // failure is reported as Unknown with the recorded message.
            if (simulatedResponse.ExceptionType != null)
            {
                throw new HttpConnectionException(HttpConnectionErrorType.Unknown, simulatedResponse.ExceptionMessage, null);
            }

            return _responseBuilder.BuildResponse(requestMessage, simulatedResponse);
        }
    }
}
