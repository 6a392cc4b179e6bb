/*
 * Fetches profile change eligibility and submits address changes over HTTP with cookies, timing
 * each call with a diagnostics tracker. Eligibility results are kept in a shared result cache
 * under one fixed key and served from it unless the caller opts out, while address updates are
 * never cached. Both methods build a request from a configured path, execute it, process the
 * response and catch exceptions from those steps as error results, then dispose the request and
 * response messages.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Customer.ProfileChange.Models;
using Bellalin.Mobile.Services.Http;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Services.Customer.ProfileChange
{
    public class ProfileChangeService : IProfileChangeService
    {
        private const string ProfileChangeServiceDiagnosticsName = "ProfileChangeService";
        private const string GetProfileChangeEligibilityDiagnosticsName = "GetProfileChangeEligibility";
        private const string ChangeAddressDiagnosticsName = "ChangeAddress";

        /// <summary>
        /// Single cache slot for eligibility: a fresh fetch overwrites it, and a later cached call
        /// returns it without a request.
        /// </summary>
        private const string ProfileChangeEligibilityCacheKey = "ProfileChangeEligibility";

        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfiguration;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IServiceResultCache _serviceResultCache;
        private readonly IRestServiceErrorMapper _restServiceErrorMapper;
        private readonly IRestServiceResultFactory<ProfileChangeEligibilityResponse, ProfileChangeEligibilityResult> _profileChangeEligibilityResultFactory;
        public ProfileChangeService(
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfiguration,
            IHttpRequestFactory httpRequestFactory,
            IHttpConnection httpConnection,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<ProfileChangeEligibilityResponse, ProfileChangeEligibilityResult> profileChangeEligibilityResultFactory,
            IServiceResultCache serviceResultCache,
            IRestServiceErrorMapper restServiceErrorMapper)
        {
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfiguration = serverConfiguration;
            _httpRequestFactory = httpRequestFactory;
            _httpConnection = httpConnection;
            _responseProcessor = responseProcessor;
            _profileChangeEligibilityResultFactory = profileChangeEligibilityResultFactory;
            _serviceResultCache = serviceResultCache;
            _restServiceErrorMapper = restServiceErrorMapper;
        }

        /// <summary>
        /// useCached defaults to true; passing false skips the cache read, but a fetch that reaches
        /// conversion still overwrites the cached entry.
        /// </summary>
        public async Task<ServiceResult<ProfileChangeEligibilityResult>> GetProfileChangeEligibilityAsync(CancellationToken cancellationToken, bool useCached = true)
        {
            ServiceResult<ProfileChangeEligibilityResult> serviceResult;

            // A hit returns at once, so no performance tracking or request happens for cached
            // results.
            if (useCached && TryGetCachedResult(ProfileChangeEligibilityCacheKey, out serviceResult))
            {
                return serviceResult;
            }

            using (var codeBlockPerformanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ProfileChangeServiceDiagnosticsName, GetProfileChangeEligibilityDiagnosticsName))
            {
                // Declared outside the try so the disposal after the catch can reach whichever
                // messages were created before a failure.
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;

                try
                {
                    request = _httpRequestFactory.CreateWithCookies(_serverConfiguration.Api.GetProfileChangeEligibilityPath,  HttpMethod.Get);
                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken);
                    // Processes the response under the default rules into the typed eligibility
                    // response, which the factory then converts to a service result.
                    var result = await _responseProcessor.ProcessResponseWithCookies<ProfileChangeEligibilityResponse>(response, HttpResponseProcessingRules.DefaultProcessingRules);
                    serviceResult = _profileChangeEligibilityResultFactory.Convert(result);
                    // Only the try path writes to the cache; an exception anywhere above skips
                    // this write, so results built in the catch are never cached.
                    _serviceResultCache.WriteResult(ProfileChangeEligibilityCacheKey, serviceResult);
                }
                catch (System.Exception ex)
                {
                    // The factory turns the exception into an error result, so callers get a
                    // result rather than an exception.
                    serviceResult = _profileChangeEligibilityResultFactory.Convert(ex);
                }

                // Runs after both the success and failure paths; the null checks cover a request
                // that was never created or a response that never arrived.
                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }

            return serviceResult;
        }

        /// <summary>
        /// Sends the address change as the body of a PUT and returns a result with no payload, so
        /// success or error is carried only in the ServiceResult.
        /// </summary>
        public async Task<ServiceResult> UpdateAddressAsync(ChangeAddress changeAddress, CancellationToken cancellationToken)
        {
            ServiceResult serviceResult;

            using (var codeBlockPerformanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ProfileChangeServiceDiagnosticsName, ChangeAddressDiagnosticsName))
            {
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;

                try
                {
                    request = _httpRequestFactory.CreateWithCookies(_serverConfiguration.Api.ChangeAddressPath, HttpMethod.Put, changeAddress);
                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken);

                    // Only 204 No Content is listed as an expected status.
                    var expectedStatusCodes = new List<HttpStatusCode> { HttpStatusCode.NoContent };

                    // This non-generic overload returns a bool directly instead of a deserialized
                    // body.
                    var successful = _responseProcessor.ProcessResponseWithCookies(
                        response, new HttpResponseProcessingRules(expectedStatusCodes, null, null));

                    // When processing reports false, the error records the status the server
                    // actually sent, so callers can see what came back instead of 204.
                    serviceResult = successful ? new ServiceResult() : new ServiceResult(new InvalidServerResponseServiceError { HttpStatusCode = response.ResponseMessage.StatusCode });
                }
                catch (Exception ex)
                {
                    // With no typed result factory here, the shared error mapper converts the
                    // exception into the error stored in the result.
                    serviceResult = new ServiceResult(_restServiceErrorMapper.Map(ex));
                }

                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }

            return serviceResult;
        }

        /// <summary>
        /// A null from the cache means a miss; any stored result counts as a hit.
        /// </summary>
        private bool TryGetCachedResult<T>(string key, out ServiceResult<T> result)
        {
            result = _serviceResultCache.GetResult<T>(key);
            return result != null;
        }
    }
}
