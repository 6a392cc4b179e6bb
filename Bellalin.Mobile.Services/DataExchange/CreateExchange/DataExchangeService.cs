/*
 * Posts data to the data exchange endpoint and returns the server's exchange id as a
 * ServiceResult. Both overloads take the same path. They build a cookie-carrying POST request from
 * the configured DataExchangePath and send it, the response processor deserialises the body into a
 * DataExchangeResponse, and the result factory turns that into a DataExchangeResult. One overload
 * takes a typed DataExchangeSchema, the other a schema name, a version and a raw JSON string. Any
 * exception becomes an error result, and each call is timed and tagged for diagnostics.
 */
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Services.Http.Response;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Services.DataExchange.Models;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Http.Models;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.DataExchange.CreateExchange
{
    public class DataExchangeService : IDataExchangeService
    {
        #region Private Constants

        /// <summary>
        /// Names under which each call is timed, and the metadata key that records success or the
        /// error tag of a failure.
        /// </summary>
        private const string DataExchangeServiceDiagnosticsName = "DataExchangeService";
        private const string DataExchangeOperationDiagnosticsName = "DataExchange";
        private const string DataExchangeResultDiagnosticsMetaDataKey = "DataExchangeResult";

        #endregion

        #region Private fields

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        /// <summary>
        /// Converts either the processed response or a caught exception into a ServiceResult, so
        /// every outcome of both methods passes through it.
        /// </summary>
        private readonly IRestServiceResultFactory<DataExchangeResponse, DataExchangeResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        /// <summary>
        /// Supplies Api.DataExchangePath, a format string whose first and second arguments are the
        /// schema name and version.
        /// </summary>
        private readonly ServerConfiguration _serverConfig;

        #endregion

        #region Constructors

        public DataExchangeService(
            IHttpConnection httpConnection,
            IHttpRequestFactory httpRequestFactory,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<DataExchangeResponse, DataExchangeResult> resultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfiguration)
        {
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfiguration;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends the schema object itself as the body; its SchemaName and SchemaVersion are marked
        /// JsonIgnore and only fill the path, e.g. ExternalHandoffQnb supplies "externalhandoffqnb"
        /// and "v1".
        /// </summary>
        public async Task<ServiceResult<DataExchangeResult>> CreateDataExchange(DataExchangeSchema toExchange, CancellationToken token)
        {
            using (var codePerfTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(
                DataExchangeServiceDiagnosticsName, DataExchangeOperationDiagnosticsName))
            {
                // Declared outside the try so they can be disposed afterwards; they stay null if a
                // failure comes before assignment, hence the null-conditional disposal below.
                HttpRequestMessageWithCookies apiRequest = null;
                HttpResponseMessageWithCookies apiResponse = null;
                ServiceResult<DataExchangeResult> result;

                try
                {
                    apiRequest = _httpRequestFactory.CreateWithCookies(string.Format(_serverConfig.Api.DataExchangePath, toExchange.SchemaName, toExchange.SchemaVersion), HttpMethod.Post, toExchange);
                    apiResponse = await _httpConnection.ExecuteRequestAsync(apiRequest, token, false).ConfigureAwait(false);

                    var serverResponse = await _responseProcessor.ProcessResponse<DataExchangeResponse>(
                        apiResponse.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules)
                        .ConfigureAwait(false);

                    result = _resultFactory.Convert(serverResponse);
                }
                catch (System.Exception exception)
                {
                    // Every exception, including a null schema or a path format error, is turned
                    // into an error result instead of reaching the caller.
                    result = _resultFactory.Convert(exception);
                }

                // Records the error tag, or "Success" when the result carries no error.
                codePerfTracker.AddMetadata(DataExchangeResultDiagnosticsMetaDataKey, 
                    result.Error != null ? result.Error.ErrorTag : "Success");

                // Disposal comes after processing has finished with the response message and runs
                // on both success and failure.
                apiRequest?.RequestMessage.TryDispose();
                apiResponse?.ResponseMessage.TryDispose();

                return result;
            }
        }

        /// <summary>
        /// Same flow as the typed overload, but the body is parsed from a raw JSON string;
        /// JObject.Parse throws on null, malformed or non-object JSON, and the catch below converts
        /// that into an error result.
        /// </summary>
        public async Task<ServiceResult<DataExchangeResult>> CreateDataExchange(string schemaName, string schemaVersion, string payload, CancellationToken token)
        {
            using (var codePerfTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(
                DataExchangeServiceDiagnosticsName, DataExchangeOperationDiagnosticsName))
            {
                HttpRequestMessageWithCookies apiRequest = null;
                HttpResponseMessageWithCookies apiResponse = null;
                ServiceResult<DataExchangeResult> result;

                try
                {
                    apiRequest = _httpRequestFactory.CreateWithCookies(string.Format(_serverConfig.Api.DataExchangePath, schemaName, schemaVersion), HttpMethod.Post, JObject.Parse(payload));
                    apiResponse = await _httpConnection.ExecuteRequestAsync(apiRequest, token, false).ConfigureAwait(false);

                    var serverResponse = await _responseProcessor.ProcessResponse<DataExchangeResponse>(
                        apiResponse.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules)
                        .ConfigureAwait(false);

                    result = _resultFactory.Convert(serverResponse);
                }
                catch (System.Exception exception)
                {
                    result = _resultFactory.Convert(exception);
                }

                codePerfTracker.AddMetadata(DataExchangeResultDiagnosticsMetaDataKey,
                    result.Error != null ? result.Error.ErrorTag : "Success");

                apiRequest?.RequestMessage.TryDispose();
                apiResponse?.ResponseMessage.TryDispose();

                return result;
            }
        }

        #endregion
    }
}
