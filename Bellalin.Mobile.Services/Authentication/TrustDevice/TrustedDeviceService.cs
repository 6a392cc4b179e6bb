/*
 * Calls the server to register this device as trusted, to list trusted devices and to remove one
 * by id, and it stores or clears a trust token in secure storage. Each server call runs inside a
 * performance tracker and builds a request from a configured path. It then sends the request,
 * converts the reply or any exception into a ServiceResult, tags the tracker with the error tag or
 * "Success", and disposes the request and reply. Only the listing call goes through the resilience
 * provider, whose retry callback records each failed attempt's error tag as session metadata.
 * Exceptions inside the try blocks are folded into results, but anything thrown by the checks
 * before them reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Components.Crypto.Key;
using Bellalin.Mobile.Components.Data.Secure;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Services.Authentication.TrustDevice.Converter;
using Bellalin.Mobile.Services.Authentication.TrustDevice.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Resilience;

namespace Bellalin.Mobile.Services.Authentication.TrustDevice
{
    public class TrustedDeviceService : ITrustedDeviceService
    {
        /// <summary>
        /// Component name shared by all three performance trackers. It is paired with one of the
        /// operation names below to label each timing.
        /// </summary>
        private const string TrustedDeviceServiceDiagnosticsName = "TrustedDeviceService";
        /// <summary>
        /// Secure storage key for the trust token. UpdateTrustToken writes, checks and deletes only
        /// this item.
        /// </summary>
        private const string TrustTokenItemName = "TrustedDeviceServiceTrustToken";

        private const string AddTrustedDeviceOperationDiagnosticsName = "AddTrustedDevice";
        private const string GetTrustedDevicesOperationDiagnosticsName = "GetTrustedDevices";
        private const string RemoveTrustedDeviceOperationDiagnosticsName = "RemoveTrustedDevice";

        /// <summary>
        /// Tracker metadata keys. The value stored under each is either the error tag of a failed
        /// result or the literal "Success".
        /// </summary>
        private const string AddTrustedDeviceResultDiagnosticsMetaDataKey = "AddTrustedDeviceResult";
        private const string GetTrustedDevicesResultDiagnosticsMetaDataKey = "GetTrustedDevicesResult";
        private const string RemoveTrustedDeviceResultDiagnosticsMetaDataKey = "RemoveTrustedDeviceResult";

        /// <summary>
        /// Prefix for listing-retry session keys. TrackRetryError appends a plus sign and the
        /// attempt number, so attempt 2 gives "GetTrustedDevicesRetryErrorResult+2".
        /// </summary>
        private const string GetTrustedDevicesResultDiagnosticsRetryErrorMetadataKey = "GetTrustedDevicesRetryErrorResult";

        private readonly ServerConfiguration _serverConfiguration;
        private readonly IDiagnosticsTracker _diagnosticsTracker;

        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpResponseProcessor _httpResponseProcessor;
        private readonly IDeviceInfo _deviceInfo;
        /// <summary>
        /// Only GetTrustedDevices uses this provider; the add and remove requests are each sent a
        /// single time.
        /// </summary>
        private readonly IHttpResilienceProvider _resilienceProvider;

        /// <summary>
        /// Converts listing and removal outcomes, and also supplies the error tags that the retry
        /// callback records.
        /// </summary>
        private readonly IMfaTrustedDeviceResponseCoordinator _mfaTrustedDeviceResponseCoordinator;

        private readonly ISecureStorage _secureStorage;
        /// <summary>
        /// Used only by AddTrustedDevice, which converts both successful replies and exceptions
        /// through it, whatever the constructor parameter name suggests.
        /// </summary>
        private readonly IRestServiceResultFactory<AddTrustedDeviceResponse, AddTrustedDeviceServiceResult> _trustDeviceServiceResultFactory;

        public TrustedDeviceService(
            ServerConfiguration serverConfiguration,
            IDiagnosticsTracker diagnosticsTracker,
            IHttpRequestFactory httpRequestFactory,
            IHttpConnection httpConnection,
            IDeviceInfo deviceInfo,
            IHttpResponseProcessor httpResponseProcessor,
            IRestServiceResultFactory<AddTrustedDeviceResponse, AddTrustedDeviceServiceResult> trustDeviceServiceFailedResultFactory,
            IHttpResilienceProvider resilienceProvider,
            IMfaTrustedDeviceResponseCoordinator mfaTrustedDeviceResponseCoordinator,
            ISecureStorage secureStorage)
        {
            // Dependencies are stored as given without null checks, so a missing one fails only
            // when first used.
            _serverConfiguration = serverConfiguration;
            _diagnosticsTracker = diagnosticsTracker;
            _httpRequestFactory = httpRequestFactory;
            _httpConnection = httpConnection;
            _deviceInfo = deviceInfo;
            _httpResponseProcessor = httpResponseProcessor;
            _trustDeviceServiceResultFactory = trustDeviceServiceFailedResultFactory;
            _resilienceProvider = resilienceProvider;
            _mfaTrustedDeviceResponseCoordinator = mfaTrustedDeviceResponseCoordinator;
            _secureStorage = secureStorage;
        }

        /*--------------------------------------------------------------------------------------------------*/

        public async Task<ServiceResult<AddTrustedDeviceServiceResult>> AddTrustedDevice(CancellationToken cancellationToken)
        {
            // Runs outside the tracker and the try, so anything it throws reaches the caller
            // instead of becoming a failed result.
            Throw.IfNullOrEmpty(_serverConfiguration.Api.AddTrustedDevicePath, nameof(_serverConfiguration.Api.AddTrustedDevicePath));
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(TrustedDeviceServiceDiagnosticsName,
                                                                                         AddTrustedDeviceOperationDiagnosticsName,
                                                                                         null))
            {
                ServiceResult<AddTrustedDeviceServiceResult> result;
                // Declared before the try and initialised to null, so the cleanup after the catch
                // can dispose whatever was created before a failure.
                HttpRequestMessage httpRequest = null;
                HttpResponseMessage httpResponse = null;

                try
                {
                    // The server receives the trusted id and name taken from device info, not from
                    // the caller.
                    var addTrustedDeviceRequest = new AddTrustedDeviceRequest(_deviceInfo.TrustedDeviceId, _deviceInfo.DeviceName);

                    httpRequest = _httpRequestFactory.Create(_serverConfiguration.Api.AddTrustedDevicePath, HttpMethod.Post, addTrustedDeviceRequest);
                    httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationToken);

                    // Only the success group is passed as accepted codes. How other codes are
                    // treated is left to the response processor, and anything it throws is caught
                    // below.
                    var acceptedResponseCodes = new List<HttpStatusCode>();
                    acceptedResponseCodes.AddRange(HttpStatusCodeGroups.AllSuccessCodes);
                    AddTrustedDeviceResponse response =
                    await _httpResponseProcessor.ProcessResponse<AddTrustedDeviceResponse>(httpResponse,
                                                                                    new HttpResponseProcessingRules(acceptedResponseCodes));
                    result = _trustDeviceServiceResultFactory.Convert(response);
                }
                catch (Exception ex)
                {
                    // Every exception, including cancellation through the token, becomes a failed
                    // result here instead of propagating.
                    result = _trustDeviceServiceResultFactory.Convert(ex);
                }

                // Result is assigned by this point because both the try and the catch set it.
                performanceTracker.AddMetadata(AddTrustedDeviceResultDiagnosticsMetaDataKey,
                               result.Error != null ? result.Error.ErrorTag : "Success");

                // Disposed only after conversion, so the factory has finished with the reply. The
                // null-conditional calls cover a failure that happened before either object was
                // created.
                httpRequest?.TryDispose();
                httpResponse?.TryDispose();

                return result;
            }
        }

        /*--------------------------------------------------------------------------------------------------*/

        public async Task<ServiceResult<GetTrustedDeviceServiceResult>> GetTrustedDevices(CancellationToken cancellationToken)
        {
            // Declared at method scope because the retry lambda assigns them on each run. The
            // cleanup below disposes whichever pair is held when the resilience call ends.
            HttpRequestMessage httpRequest;
            HttpResponseMessage httpResponse;

            Throw.IfNullOrEmpty(_serverConfiguration.Api.GetTrustedDevicesPath, nameof(_serverConfiguration.Api.GetTrustedDevicesPath));
            // Starts as null and is overwritten either inside the lambda on success or in the
            // catch.
            ServiceResult<GetTrustedDeviceServiceResult> result = null;
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(TrustedDeviceServiceDiagnosticsName,
                                                                                         GetTrustedDevicesOperationDiagnosticsName,
                                                                                         null))
            {

                httpRequest = null;
                httpResponse = null;

                try
                {
                    // Each run of the lambda builds a fresh request, which matters if the provider
                    // retries, because HttpClient refuses to send the same HttpRequestMessage
                    // twice.
                    await _resilienceProvider.ExecuteWithResilienceAsync(HttpResiliencePolicy.StandardHttpResilience,
                                                                         _serverConfiguration.Api.DefaultRetryCount,
                                                                         async () =>
                                                              {
                                                                  httpRequest = _httpRequestFactory.Create(_serverConfiguration.Api.GetTrustedDevicesPath,
                                                                                                           HttpMethod.Get);
                                                                  httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationToken);

                                                                  List<global::Bellalin.Mobile.Models.TrustDevice.TrustedDevice> response;
                                                                  // A 404 is treated as an empty device list and
                                                                  // converted to a successful result, so it ends the
                                                                  // attempt without raising an error. Every other code
                                                                  // goes through the default processing rules.
                                                                  if (httpResponse.StatusCode == HttpStatusCode.NotFound)
                                                                  {
                                                                      response = new List<global::Bellalin.Mobile.Models.TrustDevice.TrustedDevice>();
                                                                  }
                                                                  else
                                                                  {
                                                                      // Whatever the default rules reject is thrown out of
                                                                      // the lambda, where the resilience provider sees it
                                                                      // and reports it through
                                                                      // TrackTrustedDevicesRetryError.
                                                                      response = await _httpResponseProcessor.ProcessResponse<List<global::Bellalin.Mobile.Models.TrustDevice.TrustedDevice>>(httpResponse,
                                                                                                                                                                      HttpResponseProcessingRules.DefaultProcessingRules);
                                                                  }

                                                                  result = _mfaTrustedDeviceResponseCoordinator.ConvertGetTrustedDevice(response);
                                                              },
                                                                         TrackTrustedDevicesRetryError);
                }
                catch (Exception ex)
                {
                    // Reached when the resilience call throws, after whatever retries the provider
                    // made. Cancellation is caught too, so a cancelled listing still returns a
                    // result.
                    result = _mfaTrustedDeviceResponseCoordinator.ConvertGetTrustedDevice(ex);
                }

                performanceTracker.AddMetadata(GetTrustedDevicesResultDiagnosticsMetaDataKey,
                                                       result.Error != null ? result.Error.ErrorTag : "Success");

                // Only the request and reply held last by the lambda are disposed here.
                httpRequest?.TryDispose();
                httpResponse?.TryDispose();

                return result;
            }
        }

        /*--------------------------------------------------------------------------------------------------*/

        public async Task<ServiceResult<RemoveTrustedDeviceServiceResult>> RemoveTrustedDevice(string trustedDeviceId,
                                                                                               CancellationToken cancellationToken)
        {
            Throw.IfNullOrEmpty(_serverConfiguration.Api.RemoveTrustedDevicePath, nameof(_serverConfiguration.Api.RemoveTrustedDevicePath));
            // Both checks run before tracking starts, so anything they throw is neither timed nor
            // tagged.
            Throw.IfNullOrEmpty(trustedDeviceId, nameof(trustedDeviceId));

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(TrustedDeviceServiceDiagnosticsName,
                                                                                         RemoveTrustedDeviceOperationDiagnosticsName,
                                                                                         null))
            {
                ServiceResult<RemoveTrustedDeviceServiceResult> result;
                HttpRequestMessage httpRequest = null;
                HttpResponseMessage httpResponse = null;

                try
                {
                    // The id is appended as one path segment, so a path "devices" with id "abc"
                    // gives "devices/abc".
                    var removeTrustedDevicePath = _serverConfiguration.Api.RemoveTrustedDevicePath +
                                                  "/" +
                                                  trustedDeviceId;
                    httpRequest = _httpRequestFactory.Create( removeTrustedDevicePath,
                                                              HttpMethod.Delete);
                    httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationToken);

                    // No response processor runs on this reply, so no status code throws here. The
                    // coordinator's conversion alone decides what counts as removed.
                    result = _mfaTrustedDeviceResponseCoordinator.ConvertRemoveTrustedDevice(httpResponse);
                }
                catch (Exception ex)
                {
                    result = _mfaTrustedDeviceResponseCoordinator.ConvertRemoveTrustedDevice(ex);
                }

                performanceTracker.AddMetadata(RemoveTrustedDeviceResultDiagnosticsMetaDataKey,
                               result.Error != null ? result.Error.ErrorTag : "Success");

                httpRequest?.TryDispose();
                httpResponse?.TryDispose();

                return result;
            }
        }

        /*--------------------------------------------------------------------------------------------------*/

        public void UpdateTrustToken(string trustToken)
        {
            // A non-empty token is created or overwritten. A null or empty token clears the stored
            // item, and the existence check avoids deleting an item that is not there.
            if (trustToken.IsNotNullOrEmpty())
            {
                _secureStorage.CreateOrUpdate(TrustTokenItemName, trustToken, KeySecurityLevel.Low);
            }
            else if (_secureStorage.IsItemStored(TrustTokenItemName))
            {
                _secureStorage.Delete(TrustTokenItemName);
            }
        }

        /// <summary>
        /// Retry callback for listing. It converts the exception only to read its error tag and
        /// discards the rest of the result, and a conversion without an error yields null, so
        /// nothing is recorded.
        /// </summary>
        private void TrackTrustedDevicesRetryError(Exception ex, int retryAttempt)
        {
            var retryError = _mfaTrustedDeviceResponseCoordinator.ConvertGetTrustedDevice(ex).Error?.ErrorTag;

            TrackRetryError(retryAttempt,
                            retryError,
                            GetTrustedDevicesResultDiagnosticsRetryErrorMetadataKey);
        }

        /*--------------------------------------------------------------------------------------------------*/
        
        private void TrackRetryError(int retryAttempt,
                                     string retryError,
                                     string diagnosticsKey)
        {
            // Records nothing when there is no tag. Each key joins the given key, a plus sign and
            // the attempt number, so key K on attempt 3 becomes "K+3", and each attempt gets its
            // own session entry.
            if (retryError.IsNotNullOrEmpty())
            {
                ISessionMetaDataTracker sessionTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                sessionTracker.AddMetaDataToSession($"{diagnosticsKey}+{retryAttempt}", retryError);
            }
        }
    }
}
