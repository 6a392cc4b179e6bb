/*
 * Looks up the addresses for a postcode over HTTP and returns them as a service result.
 * GetAddresses first normalises the postcode. It then runs a build-send-process-convert sequence
 * under a resilience policy, and TrackRetryError reports each failed attempt to session
 * diagnostics. An exception that escapes the retries is turned into an error result by the same
 * result factory, so failures after the argument check reach the caller as results. A performance
 * tracker times the whole call and records the outcome's error tag or "Success", and the last
 * request and response messages are disposed before returning.
 */
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.AddressLookup.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Support.Http.Response;
using Newtonsoft.Json.Linq;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace Bellalin.Mobile.Services.AddressLookup
{
    public class AddressLookupService : IAddressLookupService
    {
        private const string AddressLookupServiceDiagnosticsName = "AddressLookupService";
        private const string GetAddressesOperationDiagnosticsName = "GetAddresses";
        private const string GetAddressesResultDiagnosticsMetaDataKey = "GetAddressesResult";
        private const string GetAddressesResultDiagnosticsRetryErrorMetaDataKey = "GetAddressesRetryErrorResult";
        /// <summary>
        /// Matches any character outside lowercase a-z and 0-9, so the input must be lowercased
        /// first; StripPostcode calls ToLower before replacing.
        /// </summary>
        private const string AlphaNumericRegex = "[^a-z0-9]";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<JObject, AddressLookupResult> _addressLookupResultFactory;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        /// <summary>
        /// Supplies the retry count and the lookup path format, both read during each call.
        /// </summary>
        private readonly ServerConfiguration _serverConfig;

        public AddressLookupService(
            IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<JObject, AddressLookupResult> addressLookupResultFactory,
            IHttpResilienceProvider resilienceProvider,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _addressLookupResultFactory = addressLookupResultFactory;
            _resilienceProvider = resilienceProvider;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        public async Task<ServiceResult<AddressLookupResult>> GetAddresses(
            string postcode,
            CancellationToken cancellationToken)
        {
            // The check runs before the try block, so a null or empty postcode is reported by
            // Throw and never becomes an error result.
            Throw.IfNullOrEmpty(postcode, nameof(postcode));

            // For example, "AB1 2CD" becomes "ab12cd".
            var cleanPostcode = StripPostcode(postcode);

            // Set either at the end of a completed attempt inside the retry lambda or in the catch
            // block; the metadata step below reads result.Error.
            ServiceResult<AddressLookupResult> result = null;

            using (var codeBlockPerformanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(
                AddressLookupServiceDiagnosticsName,
                GetAddressesOperationDiagnosticsName))
            {
                // Declared outside the retry lambda so that the request and response of the last
                // attempt can still be disposed after the try/catch. Each attempt overwrites them.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    // NotFound and BadRequest are passed to the response processor as accepted
                    // codes alongside OK, so the result factory maps those responses itself.
                    var acceptedResponseCodes = new List<HttpStatusCode>
                    {
                        HttpStatusCode.OK,
                        HttpStatusCode.NotFound,
                        HttpStatusCode.BadRequest
                    };

                    // The retry count comes from the API configuration. TrackRetryError is passed
                    // in as the callback for failed attempts and receives the exception and the
                    // attempt number.
                    await _resilienceProvider.ExecuteWithResilienceAsync(
                        HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfig.Api.DefaultRetryCount,
                        async () =>
                        {
                            // The configured path is a format string, and its {0} placeholder
                            // receives the stripped postcode.
                            var path = string.Format(_serverConfig.Api.AddressLookupPath, cleanPostcode);

                            httpRequestWithCookies = _requestFactory.CreateWithCookies(path, HttpMethod.Get, null);

                            httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(
                                httpRequestWithCookies,
                                cancellationToken,
                                false);

                            var response = await _responseProcessor.ProcessResponseWithCookies<JObject>(
                                httpResponseWithCookies,
                                new HttpResponseProcessingRules(acceptedResponseCodes, null, null));

                            // Assigned on every attempt that gets this far, so the last completed
                            // attempt decides the result.
                            result = _addressLookupResultFactory.Convert(response);
                        },
                        TrackRetryError);
                }
                catch (Exception ex)
                {
                    // Any exception that escapes the resilience wrapper, including a cancellation
                    // exception, is converted into an error result through the factory's exception
                    // overload.
                    result = _addressLookupResultFactory.Convert(ex);
                }

                // Stored under GetAddressesResult as the error tag, or as "Success" when the
                // result carries no error.
                codeBlockPerformanceTracker.AddMetadata(
                    GetAddressesResultDiagnosticsMetaDataKey,
                    result.Error?.ErrorTag ?? "Success");

                // The null-conditionals skip messages that were never created, for example when
                // the first attempt failed before building a request.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        private string StripPostcode(string rawPostcode)
        {
            return Regex.Replace(rawPostcode.ToLower(), AlphaNumericRegex, string.Empty);
        }

        /// <summary>
        /// Runs for each failed attempt. It uses the factory's exception conversion only to get an
        /// error tag and stores that tag in session metadata under a key per attempt; for example,
        /// attempt 2 is stored under "GetAddressesRetryErrorResult+2".
        /// </summary>
        private void TrackRetryError(
            Exception ex,
            int retryAttempt)
        {
            var errorTag = _addressLookupResultFactory.Convert(ex).Error?.ErrorTag;
            // Attempts whose conversion yields no error tag are not recorded.
            if (errorTag.IsNotNullOrEmpty())
            {
                var sessionMetadataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                sessionMetadataTracker.AddMetaDataToSession(
                    $"{GetAddressesResultDiagnosticsRetryErrorMetaDataKey}+{retryAttempt}",
                    errorTag);
            }
        }
    }
}
