/*
 * Records a login for the given app by posting it to the server's configured record-login path and
 * turning the outcome into a ServiceResult. The request is built with cookie support and sent
 * through the HTTP connection. The response processor then checks it against rules that name 204
 * No Content as the accepted status, while any exception is passed to the error mapper instead.
 * The whole call is timed by a performance tracker, which gets the result tag as metadata before
 * the request and response messages are disposed.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Models.Apps;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Login
{
    public class RecordLoginService : IRecordLoginService
    {
        private const string RecordLoginServiceDiagnosticsName = "RecordLoginService";
        private const string RecordLoginOperationDiagnosticsName = "RecordLogin";
        
        private const string RecordLoginResultDiagnosticsMetaDataKey = "RecordLoginResult";
        
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IRestServiceErrorMapper _errorMapper;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        public RecordLoginService(IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            IHttpResponseProcessor responseProcessor,
            IRestServiceErrorMapper errorMapper,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _errorMapper = errorMapper;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }
        
        public async Task<ServiceResult> RecordLogin(MobileApp appName, CancellationToken cancellationToken)
        {
            var serviceResult = new ServiceResult();
            using (var codeBlockPerformanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(RecordLoginServiceDiagnosticsName, RecordLoginOperationDiagnosticsName))
            {
                // These are declared outside the try so they can be disposed after a failure, and
                // they stay null if building or sending threw first.
                HttpRequestMessageWithCookies? request = null;
                HttpResponseMessageWithCookies? response = null;

                try
                {
                    request = _requestFactory.CreateWithCookies(_serverConfig.Api.RecordLoginPath, HttpMethod.Post, new RecordLoginRequest(appName));
                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken);

                    // The accepted status is 204 No Content, so a response that carries a body
                    // under another success code counts as a failure here.
                    var rules = new HttpResponseProcessingRules(acceptedStatusCode: System.Net.HttpStatusCode.NoContent);
                    var success = _responseProcessor.ProcessResponseWithCookies(response, rules);

                    // A false from the processor becomes a generic UnknownServiceError rather than
                    // a mapped error, so it loses the detail that the catch path keeps.
                    serviceResult = success ? new ServiceResult() : new ServiceResult(new UnknownServiceError());
                }
                catch (Exception ex)
                {
                    // Exceptions from building, sending or processing, including any raised
                    // through the cancellation token, are mapped into the result rather than
                    // rethrown.
                    serviceResult = new ServiceResult(_errorMapper.Map(ex));
                }

                // The tag is the error's ErrorTag, or "Success" when Error is null. It is added
                // inside the using block so it is recorded before the tracker is disposed.
                codeBlockPerformanceTracker.AddMetadata(RecordLoginResultDiagnosticsMetaDataKey, serviceResult.Error?.ErrorTag ?? "Success");
                // The null-conditionals cover the case where the request or response was never
                // assigned because an earlier step threw.
                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
                request = null;
                response = null;
            }

            return serviceResult;
        }
    }
}
