/*
 * Runs a photo identity check for one customer against a single per-customer endpoint, whose URL
 * comes from formatting the configured CustomerIdVerificationPath with the customer id. A GET
 * reads the current status, a POST starts a verification and a PUT completes it. Image capture and
 * upload go to a separate component, and its outcome is turned into a PhotoUploadStatus, which
 * CompleteVerification accepts and sends in its request body. Each HTTP method times itself with a
 * performance tracker, turns a response or a caught exception into a ServiceResult through its own
 * result factory, and records the outcome as metadata. All fields are read-only and set once in
 * the constructor, so calls share no mutable state.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Components.Verification;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Verification
{
    /// <summary>
    /// Defines properties and methods for interacting with Photo Verification service.
    /// </summary>
    public class PhotoVerificationService : IPhotoVerificationService
    {
        /// <summary>
        /// _photoUploadStatusMap maps each result from Jumio to one of a smaller number of interpretations,
        /// for example success - which is 'PermissionGranted' by the photo verification component,- and NotStarted.
        /// </summary>
        private readonly IDictionary<PhotoVerificationUploadResult, PhotoUploadStatus> _photoUploadStatusMap =
            new Dictionary<PhotoVerificationUploadResult, PhotoUploadStatus>
            {
                { PhotoVerificationUploadResult.PermissionGranted, PhotoUploadStatus.Success },
                { PhotoVerificationUploadResult.UserCanceled, PhotoUploadStatus.Canceled },
                { PhotoVerificationUploadResult.PermissionDenied, PhotoUploadStatus.DeclinedPermission }
            };

        /// <summary>
        /// Component name passed to every performance tracker this class opens; the three names
        /// below identify which operation is being timed.
        /// </summary>
        private const string PhotoVerificationServiceDiagnosticsName = "PhotoVerificationService";

        private const string GetVerificationStatusDiagnosticsName = "GetVerificationStatus";

        private const string StartVerificationDiagnosticsName = "StartVerification";

        private const string CompleteVerificationDiagnosticsName = "CompleteVerification";

        /// <summary>
        /// Metadata keys under which each operation records its status text or error tag once its
        /// result is known.
        /// </summary>
        private const string GetVerificationResultDiagnosticsMetaDataKey = "GetVerificationResult";

        private const string StartVerificationResultDiagnosticsMetaDataKey = "StartVerificationResult";

        private const string CompleteVerificationResultDiagnosticsMetaDataKey = "CompleteVerificationResult";

        /// <summary>
        /// Turns a raw response with cookies into a typed response under the given processing
        /// rules; the result factories then convert it.
        /// </summary>
        private readonly IHttpResponseProcessor _responseProcessor;

        private readonly IHttpConnection _httpConnection;

        private readonly IHttpRequestFactory _requestFactory;

        private readonly ServerConfiguration _serverConfig;

        private readonly IDiagnosticsTracker _diagnosticsTracker;

        /// <summary>
        /// Converts either a processed response or an exception into a ServiceResult, so callers of
        /// GetVerificationStatus get failures as data instead of exceptions.
        /// </summary>
        private readonly IRestServiceResultFactory<PhotoVerificationResponse, PhotoVerificationResult> _getVerificationServiceResultFactory;

        /// <summary>
        /// Used by StartVerification only when the status code is neither 429 nor 202.
        /// </summary>
        private readonly IRestServiceResultFactory<StartVerificationResponse, StartVerificationResult> _startVerificationServiceResultFactory;

        private readonly IRestServiceResultFactory<CompleteVerificationResponse, CompleteVerificationResult> _completeVerificationServiceResultFactory;

        /// <summary>
        /// Performs the actual image capture and upload; its result enum is wider than what callers
        /// see and is narrowed through _photoUploadStatusMap.
        /// </summary>
        private readonly IPhotoVerificationUploadComponent _photoVerificationUploadComponent;

        /// <summary>
        /// Supplies the platform name sent in the start and complete request bodies.
        /// </summary>
        private readonly IDeviceInfo _deviceInfo;

        public PhotoVerificationService(IHttpResponseProcessor responseProcessor,
                                 IHttpConnection httpConnection,
                                 IHttpRequestFactory requestFactory,
                                 ServerConfiguration serverConfig,
                                 IDiagnosticsTracker diagnosticsTracker,
                                 IRestServiceResultFactory<PhotoVerificationResponse, PhotoVerificationResult> getVerificationServiceResultFactory,
                                 IRestServiceResultFactory<StartVerificationResponse, StartVerificationResult> startVerificationServiceResultFactory,
                                 IRestServiceResultFactory<CompleteVerificationResponse, CompleteVerificationResult> completeVerificationServiceResultFactory,
                                 IPhotoVerificationUploadComponent photoVerificationUploadComponent,
                                 IDeviceInfo deviceInfo)
        {
            _responseProcessor = responseProcessor;
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _serverConfig = serverConfig;
            _diagnosticsTracker = diagnosticsTracker;
            _getVerificationServiceResultFactory = getVerificationServiceResultFactory;
            _startVerificationServiceResultFactory = startVerificationServiceResultFactory;
            _completeVerificationServiceResultFactory  = completeVerificationServiceResultFactory;
            _photoVerificationUploadComponent = photoVerificationUploadComponent;
            _deviceInfo = deviceInfo;
        }

        /// <inheritdoc/>
        public async Task<ServiceResult<PhotoVerificationResult>> GetVerificationStatus(string customerId,
                                                                                         CancellationToken cancellationToken)
        {
            // Thrown outside the try below, so a missing customer id reaches the caller as an
            // exception and is not converted into an error result.
            Throw.IfNullOrEmpty(customerId, nameof(customerId));

            // Assigned on both the try and the catch path before it is read for metadata.
            ServiceResult<PhotoVerificationResult> result = null;

            // The using scope spans the request, the conversion and the metadata, so the recorded
            // timing covers the whole round trip.
            using (var performanceTracker =
                _diagnosticsTracker.GetCodeBlockPerformanceTracker(PhotoVerificationServiceDiagnosticsName,
                                                                   GetVerificationStatusDiagnosticsName))
            {
                // Declared outside the try so the disposal below can still reach whatever was
                // created before a failure.
                HttpRequestMessageWithCookies requestWithCookies = null;
                HttpResponseMessageWithCookies verificationResponse = null;

                try
                {
                    // Construct the api customer-id-verification endpoint url for this specific customer.
                    Throw.IfNullOrEmpty(_serverConfig.Api.CustomerIdVerificationPath, nameof(_serverConfig.Api.CustomerIdVerificationPath));

                    // string.Format puts the customer id into the {0} slot; for example, a path of
                    // "customers/{0}/verification" with id "42" gives "customers/42/verification".
                    // A GET sends no body, so null is passed.
                    requestWithCookies = _requestFactory.CreateWithCookies(string.Format(_serverConfig.Api.CustomerIdVerificationPath, customerId),
                                                                           HttpMethod.Get,
                                                                           null);
                    verificationResponse = await _httpConnection.ExecuteRequestAsync(requestWithCookies, cancellationToken);


                    // Default rules decide how the processor treats the response before the
                    // factory converts it.
                    var response =
                        await _responseProcessor.ProcessResponseWithCookies<PhotoVerificationResponse>(verificationResponse,
                                                                                                       HttpResponseProcessingRules
                                                                                                           .DefaultProcessingRules);

                    result = _getVerificationServiceResultFactory.Convert(response);
                }
                catch (Exception e)
                {
                    // Any failure from URL building through processing ends here and becomes an
                    // error ServiceResult.
                    result = _getVerificationServiceResultFactory.Convert(e);
                }

                // On success the status name is recorded, or null if ResultData is null; on
                // failure the error tag is recorded.
                performanceTracker.AddMetadata(GetVerificationResultDiagnosticsMetaDataKey,
                                               result.Error == null
                                                   ? result.ResultData?.Status.ToString()
                                                   : result.Error.ErrorTag);

                // Reached on both the success and the caught-exception path; the null checks cover
                // a failure before the request or response existed.
                requestWithCookies?.RequestMessage.TryDispose();
                verificationResponse?.ResponseMessage.TryDispose();
            }

            return result;
        }


        /// <inheritdoc/>
        public async Task<ServiceResult<StartVerificationResult>> StartVerification(string customerId,
                                                                                     string securePolicyNumber,
                                                                                     string tokenId,
                                                                                     CancellationToken cancellationToken)
        {
            // All three arguments are validated before any work starts, and these throws are not
            // converted into results.
            Throw.IfNullOrEmpty(customerId, nameof(customerId));
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));
            Throw.IfNullOrEmpty(tokenId, nameof(tokenId));

            ServiceResult<StartVerificationResult> result = null;
            // Built before the tracker opens, so its cost is not part of the timed block; the
            // device platform is sent as its enum name.
            StartVerificationRequest startVerificationRequest =
                new StartVerificationRequest(tokenId,
                                             _deviceInfo.Platform.ToString(),
                                             securePolicyNumber);
            using (var performanceTracker =
                _diagnosticsTracker.GetCodeBlockPerformanceTracker(PhotoVerificationServiceDiagnosticsName,
                                                                   StartVerificationDiagnosticsName))
            {
                HttpRequestMessageWithCookies requestWithCookies = null;
                HttpResponseMessageWithCookies verificationResponse = null;

                try
                {
                    // Construct the api customer-id-verification endpoint url for this specific customer.
                    Throw.IfNullOrEmpty(_serverConfig.Api.CustomerIdVerificationPath,
                                        nameof(_serverConfig.Api.CustomerIdVerificationPath));

                    // Same URL as the status lookup, but a POST carrying the start request as its
                    // body.
                    requestWithCookies = _requestFactory.CreateWithCookies(string.Format(_serverConfig.Api.CustomerIdVerificationPath, customerId),
                                                                           HttpMethod.Post,
                                                                           startVerificationRequest);
                    verificationResponse = await _httpConnection.ExecuteRequestAsync(requestWithCookies, cancellationToken);

                    // A http status of 429 is returned when there have been too many start-verification attempts.
                    if (verificationResponse.ResponseMessage.StatusCode == AuthenticationHttpStatusCodes.TooManyRequests)
                    {
                        result = new ServiceResult<StartVerificationResult>(new StartVerificationResult(StartVerificationStatus.TooManyAttempts));
                        
                    }
                    else if(verificationResponse.ResponseMessage.StatusCode == HttpStatusCode.Accepted)
                    {
                        //so verification is already going on for some reason.
                        result = new ServiceResult<StartVerificationResult>(new StartVerificationResult(StartVerificationStatus.AlreadyInProgress));
                    }
                    else
                    {
                        // Only other status codes, including other failures, go through default
                        // processing and the factory.
                        var response =
                           await _responseProcessor.ProcessResponseWithCookies<StartVerificationResponse>(verificationResponse,
                                                                                                          HttpResponseProcessingRules
                                                                                                              .DefaultProcessingRules);

                        result = _startVerificationServiceResultFactory.Convert(response);
                    }
                    
                }
                catch (Exception e)
                {
                    // Errors from URL building, the request or processing are converted here; in
                    // the two special cases the result was already set.
                    result = _startVerificationServiceResultFactory.Convert(e);
                }

                // The TooManyAttempts and AlreadyInProgress results have no Error, so their status
                // names are what gets recorded.
                performanceTracker.AddMetadata(StartVerificationResultDiagnosticsMetaDataKey,
                                               result.Error == null
                                                   ? result.ResultData?.Status.ToString()
                                                   : result.Error.ErrorTag);

                // Disposed after the result is settled, whichever branch produced it.
                requestWithCookies?.RequestMessage.TryDispose();
                verificationResponse?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <inheritdoc/>
        public async Task<PhotoUploadStatus> UploadImagesForVerification(string sdkToken,
                                                                         PhotoVerificationDocumentType documentType)
        {
            // The only check here; this method takes no cancellation token and opens no
            // performance tracker.
            Throw.IfNullOrEmpty(sdkToken, nameof(sdkToken));

            // Starts as Failed so that, if the component throws, the lookup below still yields a
            // defined status.
            PhotoVerificationUploadResult uploadResult = PhotoVerificationUploadResult.Failed;

            try
            {
                uploadResult = await _photoVerificationUploadComponent.UploadImagesForVerification(sdkToken, documentType);
            }
            catch (Exception e)
            {
                // The exception is logged with the component method name and then swallowed;
                // callers see only the mapped status.
                Logger.Log($"PhotoVerificationUploadComponent.{nameof(_photoVerificationUploadComponent.UploadImagesForVerification)}" +
                           $" {e.Message}", nameof(UploadImagesForVerification));
            }

            PhotoUploadStatus uploadStatus;

            // Values with no entry map to Failed, including Failed itself. For example, an upload
            // that throws leaves Failed here and returns PhotoUploadStatus.Failed, while
            // UserCanceled returns Canceled.
            if (!_photoUploadStatusMap.TryGetValue(uploadResult, out uploadStatus))
            {
                // If the result has no mapping then return result as failed.
                uploadStatus = PhotoUploadStatus.Failed;
            }

            return uploadStatus;
        }

        /// <inheritdoc/>
        public async Task<ServiceResult<CompleteVerificationResult>> CompleteVerification(string customerId,
                                                                                          string securePolicyNumber,
                                                                                          string tokenId,
                                                                                          string applicantId,
                                                                                          PhotoUploadStatus uploadStatus,
                                                                                          CancellationToken cancellationToken)
        {
            // All four identifiers must be non-empty before a request is built; a failure here
            // throws to the caller.
            Throw.IfNullOrEmpty(customerId, nameof(customerId));
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));
            Throw.IfNullOrEmpty(tokenId, nameof(tokenId));
            Throw.IfNullOrEmpty(applicantId, nameof(applicantId));

            ServiceResult<CompleteVerificationResult> result = null;
            // Carries the upload status the caller passes in, alongside the platform name,
            // applicant id and policy number.
            CompleteVerificationRequest request = new CompleteVerificationRequest(tokenId, _deviceInfo.Platform.ToString(), applicantId, securePolicyNumber, uploadStatus);

            using (var performanceTracker =
                _diagnosticsTracker.GetCodeBlockPerformanceTracker(PhotoVerificationServiceDiagnosticsName,
                                                                   CompleteVerificationDiagnosticsName))
            {
                HttpRequestMessageWithCookies requestWithCookies = null;
                HttpResponseMessageWithCookies verificationResponse = null;

                try
                {
                    // Construct the api customer-id-verification endpoint url for this specific customer.
                    Throw.IfNullOrEmpty(_serverConfig.Api.CustomerIdVerificationPath, nameof(_serverConfig.Api.CustomerIdVerificationPath));

                    // Same per-customer URL again, this time as a PUT with the completion request
                    // as its body.
                    requestWithCookies = _requestFactory.CreateWithCookies(string.Format(_serverConfig.Api.CustomerIdVerificationPath, customerId),
                        HttpMethod.Put,
                        request);
                    verificationResponse = await _httpConnection.ExecuteRequestAsync(requestWithCookies, cancellationToken);

                    // Unlike StartVerification, no status code is special-cased here; every
                    // response goes through default processing.
                    var response =
                        await _responseProcessor.ProcessResponseWithCookies<CompleteVerificationResponse>(verificationResponse,
                            HttpResponseProcessingRules
                                .DefaultProcessingRules);

                    result = _completeVerificationServiceResultFactory.Convert(response);
                }
                catch (Exception e)
                {
                    // Any failure after argument validation becomes an error result instead of an
                    // exception.
                    result = _completeVerificationServiceResultFactory.Convert(e);
                }

                // Records the completion status name, or null when ResultData is null, or the
                // error tag when there is an error.
                performanceTracker.AddMetadata(CompleteVerificationResultDiagnosticsMetaDataKey,
                    result.Error == null
                        ? result.ResultData?.Status.ToString()
                        : result.Error.ErrorTag);

                // Released once the result and metadata are settled, on the success path as well
                // as the caught-exception path.
                requestWithCookies?.RequestMessage.TryDispose();
                verificationResponse?.ResponseMessage.TryDispose();
            }

            return result;
        }
    }
}
