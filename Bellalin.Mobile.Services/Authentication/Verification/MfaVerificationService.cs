/*
 * Runs three second-factor calls against the server. For each, a cookie-carrying request is built
 * for a path from ServerConfiguration and sent through the HTTP connection, and its body is
 * processed into a typed response. The response coordinator turns that response into a
 * ServiceResult, and it also converts any exception caught on that path. Each call is timed by a
 * diagnostics tracker that records an outcome tag, and the request and response messages are
 * disposed once the tag is written. Both public GenerateMfaFactor overloads lead into one private
 * method, which also handles a refused reply without processing its body.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Authentication.Verification.Converter;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Verification
{
    /// <summary>
    /// Reads the customer's second-factor preference, asks the server to send a one-time code and
    /// checks the code entered. Every failure comes back as an error result, not as an exception.
    /// </summary>
    public class MfaVerificationService : IMfaVerificationService
    {
        /// <summary>
        /// Component name given to the tracker by all three operations; the operation name comes
        /// from nameof.
        /// </summary>
        private const string MfaVerificationServiceDiagnosticsName = "MfaVerificationService";
        /// <summary>
        /// Metadata key under which each operation records its outcome: an error tag, or a success
        /// tag or status.
        /// </summary>
        private const string ResultDiagnosticsMetaDataKey = "Result";
        /// <summary>
        /// Only a plain space splits scopes; a tab or other whitespace stays inside a scope.
        /// </summary>
        private const char ScopeSeparator = ' ';

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        /// <summary>
        /// Turns processed responses, caught exceptions and, for generation, a refused raw response
        /// into ServiceResults.
        /// </summary>
        private readonly IMfaFactorResponseCoordinator _responseCoordinator;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        /// <summary>
        /// Supplies the three API paths: preference, factor generation and factor verification.
        /// </summary>
        private readonly ServerConfiguration _serverConfig;

        public MfaVerificationService(IHttpConnection httpConnection,
                                      IHttpRequestFactory requestFactory,
                                      IHttpResponseProcessor responseProcessor,
                                      IMfaFactorResponseCoordinator responseCoordinator,
                                      IDiagnosticsTracker diagnosticsTracker,
                                      ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _responseCoordinator = responseCoordinator;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        public async Task<ServiceResult<GetMfaPreferenceServiceResult>> GetMfaPreference(CancellationToken cancellationToken)
        {
            ServiceResult<GetMfaPreferenceServiceResult> result;
            // The tracker is disposed only after the metadata is added and both messages are
            // disposed below, whichever branch ran.
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(MfaVerificationServiceDiagnosticsName, nameof(GetMfaPreference)))
            {
                // Declared outside the try so the cleanup after the catch can reach them. If a
                // step throws before assignment they stay null, and the ?. below skips them.
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;
                // catch (Exception) also takes OperationCanceledException, so a cancelled token
                // yields a converted result instead of propagating.
                try
                {
                    request = _requestFactory.CreateWithCookies(_serverConfig.Api.MfaPreferencePath, HttpMethod.Get);
                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken);
                    var preference = await _responseProcessor.ProcessResponseWithCookies<GetMfaPreferenceResponse>(response, HttpResponseProcessingRules.DefaultProcessingRules);
                    result = _responseCoordinator.ConvertGetMfaPreference(preference);
                }
                catch (Exception ex)
                {
                    result = _responseCoordinator.ConvertGetMfaPreference(ex);
                }

                performanceTracker.AddMetadata(ResultDiagnosticsMetaDataKey, result.Error?.ErrorTag ?? ServiceResult.GenericSuccessDiagnosticsTag);
                // This cleanup sits after the catch rather than in a finally; it is reached
                // whenever the catch itself does not throw.
                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// Sends a request body built from the phone number to the factor path.
        /// </summary>
        public Task<ServiceResult<GenerateMfaFactorServiceResult>> GenerateMfaFactor(string phoneNumber, CancellationToken cancellationToken)
            => GenerateMfaFactor(new GenerateMfaFactorRequest(phoneNumber), cancellationToken);

        /// <summary>
        /// The cast selects the private overload. A bare null would match both it and the string
        /// overload, and the call would not compile.
        /// </summary>
        public Task<ServiceResult<GenerateMfaFactorServiceResult>> GenerateMfaFactor(CancellationToken cancellationToken)
            => GenerateMfaFactor((GenerateMfaFactorRequest)null, cancellationToken);

        public async Task<ServiceResult<VerifyMfaFactorResult>> VerifyMfaFactor(string factor, string scopes, CancellationToken cancellationToken, string activationCode = null)
        {
            ServiceResult<VerifyMfaFactorResult> result;
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(MfaVerificationServiceDiagnosticsName, nameof(VerifyMfaFactor)))
            {
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;
                // For scopes "openid  profile" (two spaces), the split below yields ["openid",
                // "profile"], because RemoveEmptyEntries drops the empty piece. Null scopes pass
                // null rather than an empty array.
                try
                {
                    // The scopes are one space-separated string, as OAuth writes them.
                    var verifyRequest = new VerifyMfaFactorRequest(factor, scopes?.Split(new[] { ScopeSeparator }, StringSplitOptions.RemoveEmptyEntries), activationCode);
                    request = _requestFactory.CreateWithCookies(_serverConfig.Api.MfaFactorVerificationPath, HttpMethod.Post, verifyRequest);
                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken);
                    var verification = await _responseProcessor.ProcessResponseWithCookies<VerifyMfaFactorResponse>(response, HttpResponseProcessingRules.DefaultProcessingRules);
                    result = _responseCoordinator.ConvertVerifyMfaFactor(verification);
                }
                catch (Exception ex)
                {
                    result = _responseCoordinator.ConvertVerifyMfaFactor(ex);
                }

                performanceTracker.AddMetadata(ResultDiagnosticsMetaDataKey, result.Error?.ErrorTag ?? ServiceResult.GenericSuccessDiagnosticsTag);
                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// A success reply carries the generated code's details. A reply the server refused (for
        /// example 429, asked again too soon) gives a result whose status says why.
        /// </summary>
        private async Task<ServiceResult<GenerateMfaFactorServiceResult>> GenerateMfaFactor(GenerateMfaFactorRequest generateRequest, CancellationToken cancellationToken)
        {
            ServiceResult<GenerateMfaFactorServiceResult> result;
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(MfaVerificationServiceDiagnosticsName, nameof(GenerateMfaFactor)))
            {
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;
                try
                {
                    // generateRequest is null when the parameterless overload was called, and
                    // CreateWithCookies receives it as the body argument as it is.
                    request = _requestFactory.CreateWithCookies(_serverConfig.Api.MfaFactorPath, HttpMethod.Post, generateRequest);
                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken);
                    // IsSuccessStatusCode covers 200 to 299. A 429, for example, takes the else
                    // branch, and its body is never processed.
                    if (response.ResponseMessage.IsSuccessStatusCode)
                    {
                        var generated = await _responseProcessor.ProcessResponseWithCookies<GenerateMfaFactorResponse>(response, HttpResponseProcessingRules.DefaultProcessingRules);
                        result = _responseCoordinator.ConvertGenerateMfaFactor(generated);
                    }
                    else
                    {
                        // Only the raw response message goes to the coordinator here, not a
                        // processed body.
                        var status = _responseCoordinator.ConvertGenerateMfaFactor(response.ResponseMessage);
                        // The converted data is rewrapped in a new GenerateMfaFactorServiceResult
                        // inside a ServiceResult built from data alone, so the refusal travels as
                        // result data.
                        result = new ServiceResult<GenerateMfaFactorServiceResult>(new GenerateMfaFactorServiceResult(status.ResultData));
                    }
                }
                catch (Exception ex)
                {
                    result = _responseCoordinator.ConvertGenerateMfaFactor(ex);
                }

                // Unlike the other two operations, a result without an error records its Status
                // name here instead of the generic success tag.
                performanceTracker.AddMetadata(ResultDiagnosticsMetaDataKey, result.Error?.ErrorTag ?? result.ResultData.Status.ToString());
                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }

            return result;
        }
    }
}
