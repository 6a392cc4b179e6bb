/*
 * Loads content either from embedded JSON resources or from the content API, and reports resource,
 * parse and request failures as errors inside a ServiceResult. RetrieveContentAsync checks the
 * description fields and then branches on the location. The local path reads "<Id>.json" through
 * the resource loader and deserializes it with Json.NET. The remote path builds a URL path from
 * the description and runs the request through the resilience provider. Both paths are timed by a
 * diagnostics performance tracker and record "Success" or the error tag as metadata. Failed remote
 * attempts are also written to session metadata, one entry per retry.
 */
using System;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;

namespace Bellalin.Mobile.Services.Content
{
    public class ContentRetrievalService : IContentRetrievalService
    {
        /// <summary>
        /// These are the names under which the performance trackers and metadata entries are
        /// reported. The retry key gets "+" and the attempt number appended.
        /// </summary>
        private const string ContentRetrievalServiceDiagnosticsName = "ContentRetrievalService";
        private const string RetrieveRemoteContentOperationDiagnosticsName = "RetreiveRemoteContent";
        private const string RetrieveRemoteContentResultDiagnosticsMetaDataKey = "RetrieveRemoteContentResult";
        private const string RetrieveLocalContentOperationDiagnosticsName = "RetreiveLocalContent";
        private const string RetrieveLocalContentResultDiagnosticsMetaDataKey = "RetrieveLocalContentResult";
        private const string RetrieveRemoteContentResultDiagnosticsRetryErrorMetaDataKey = "RetrieveRemoteContentRetryResult";
        private const string JsonFileExtension = ".json";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceErrorMapper _errorMapper;
        private readonly IResourceLoader _resourceLoader;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly IHttpResilienceProvider _httpResilienceProvider;
        private readonly ServerConfiguration _serverConfig;

        public ContentRetrievalService(IHttpConnection httpConnection,
                                       IHttpRequestFactory requestFactory,
                                       IHttpResponseProcessor responseProcessor,
                                       IRestServiceErrorMapper errorMapper,
                                       IResourceLoader resourceLoader,
                                       IDiagnosticsTracker diagnosticsTracker,
                                       IHttpResilienceProvider httpResilienceProvider,
                                       ServerConfiguration serverConfiguration)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _errorMapper = errorMapper;
            _resourceLoader = resourceLoader;
            _diagnosticsTracker = diagnosticsTracker;
            _httpResilienceProvider = httpResilienceProvider;
            _serverConfig = serverConfiguration;
        }

        /// <summary>
        /// This returns null when the loader throws ResourceLoaderException, and the failure is
        /// only logged. Exceptions of other types propagate to the caller.
        /// </summary>
        public string GetContent(string filename)
        {  
            string text = null;

            try
            {
                text = _resourceLoader.GetEmbeddedTextResource(filename);
            }
            catch (Components.Resource.Loader.ResourceLoaderException ex)
            {
                Logger.Log($"Error while loading resource: {ex.Message}");
            }
            return text;
        }

        /// <summary>
        /// Retrieves content of type <see cref="TContent"/> from the location specified by <see cref="contentLocation"/>.
        /// </summary>
        public Task<ServiceResult<TContent>> RetrieveContentAsync<TContent>(ContentDescription contentDescription, ContentLocation contentLocation, 
                                                                            CancellationToken token, bool useSecureContent = false) where TContent : class
        {
            // With a null validator, remote results are accepted without any content check.
            return RetrieveContentAsync<TContent>(contentDescription, contentLocation, null, token, useSecureContent);
        }

        /// <summary>
        /// Retrieves content of type <see cref="TContent"/> from the location specified by <see cref="contentLocation"/>.
        /// </summary>
        public async Task<ServiceResult<TContent>> RetrieveContentAsync<TContent>(ContentDescription contentDescription, ContentLocation contentLocation,
                                                                                  IContentValidator<TContent> contentValidator, CancellationToken token, bool useSecureContent = false) where TContent : class
        {
            // All four description fields must be non-empty even for local content, which only
            // uses Id.
            Throw.IfNullOrEmpty(contentDescription.Id, "Id");
            Throw.IfNullOrEmpty(contentDescription.Area, "Area");
            Throw.IfNullOrEmpty(contentDescription.Version, "Version");
            Throw.IfNullOrEmpty(contentDescription.Locale, "Locale");
            ServiceResult<TContent> result;
            if (contentLocation == ContentLocation.Local)
            {
                result = GetLocalContent<TContent>(contentDescription.Id);
            }
            else if (contentLocation == ContentLocation.Remote)
            {
                result = await GetRemoteContent<TContent>(contentDescription, contentValidator, token, useSecureContent);
            }
            else
            {
                // A location other than Local or Remote, such as an integer cast to the enum,
                // throws instead of returning a ServiceResult error.
                throw new ArgumentException($"Invalid content location: {contentLocation}");
            }
            return result;
        }

        private ServiceResult<TContent> GetLocalContent<TContent>(string contentId)
        {
            ServiceResult<TContent> result;
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ContentRetrievalServiceDiagnosticsName, RetrieveLocalContentOperationDiagnosticsName))
            {
                try
                {
                    // For example, the Id "faq" becomes the resource name "faq.json".
                    string resourceName = contentId + JsonFileExtension;
                    string resourceText = _resourceLoader.GetEmbeddedTextResource(resourceName);
                    // Malformed JSON surfaces as JsonException and is turned into a
                    // ParseServiceError below.
                    TContent content = JsonConvert.DeserializeObject<TContent>(resourceText);
                    result = new ServiceResult<TContent>(content);
                }
                catch (ResourceLoaderException)
                {
                    result = new ServiceResult<TContent>(new ResourceLoadingFailedServiceError());
                }
                catch (JsonException)
                {
                    result = new ServiceResult<TContent>(new ParseServiceError());
                }
                // The metadata is added inside the using block, so it is attached before the
                // tracker is disposed.
                performanceTracker.AddMetadata(RetrieveLocalContentResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");
            }
            return result;
        }

        private async Task<ServiceResult<TContent>> GetRemoteContent<TContent>(ContentDescription contentDescription, IContentValidator<TContent> validator, CancellationToken token, bool useSecureContent = false) where TContent : class
        { 

            ServiceResult<TContent> result = null;
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ContentRetrievalServiceDiagnosticsName, RetrieveRemoteContentOperationDiagnosticsName))
            {
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                // For example, ContentRetrievalPath "/content", Locale "en-GB", Area "help", Id
                // "faq" and Version "2" give "/content/en-GB/help/faq/2". The parts are joined as
                // they are, with no escaping.
                var contentPath = (useSecureContent ? _serverConfig.Api.SecureContentRetrievalPath : _serverConfig.Api.ContentRetrievalPath) +
                    "/" + contentDescription.Locale +
                    "/" + contentDescription.Area +
                    "/" + contentDescription.Id +
                    "/" + contentDescription.Version;

                try
                {
                    // The lambda builds a new request on every run, because an HttpRequestMessage
                    // cannot be sent twice. The captured variables hold the latest attempt's
                    // request and response, and those are the ones disposed below.
                    await _httpResilienceProvider.ExecuteWithResilienceAsync(HttpResiliencePolicy.StandardHttpResilience, _serverConfig.Api.DefaultRetryCount, async () =>
                    {
                        httpRequestWithCookies = _requestFactory.CreateWithCookies(contentPath, HttpMethod.Get);
                        httpResponseWithCookies = await _httpConnection
                            .ExecuteRequestAsync(httpRequestWithCookies, token);

                        var response = await _responseProcessor.ProcessResponseWithCookies<TContent>(httpResponseWithCookies, HttpResponseProcessingRules.DefaultProcessingRules);

                        // A response the validator rejects becomes an InvalidContentServiceError
                        // instead of an exception, so nothing is thrown from the lambda in that
                        // case.
                        result = validator == null || validator.Validate(response)
                            ? new ServiceResult<TContent>(response)
                            : new ServiceResult<TContent>(new InvalidContentServiceError(contentDescription));
                    }, TrackContentRetrievalRetryError);
                }
                catch (Exception ex)
                {
                    // Every exception from the resilience call, including cancellation through the
                    // token, is mapped to a service error. As a result, this method does not throw
                    // for request failures.
                    result = new ServiceResult<TContent>(_errorMapper.Map(ex));
                }

                // The success or error tag is recorded only after retries have finished, so it
                // reflects the final outcome.
                performanceTracker.AddMetadata(RetrieveRemoteContentResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");

                // The null-conditional operator skips disposal when no request or response was
                // assigned. This happens, for example, when the connection threw before returning
                // a response.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        private void TrackContentRetrievalRetryError(Exception ex, int retryAttempt)
        {
           // This uses the same mapper as the final failure. When the mapper returns null, the tag
           // is null and nothing is recorded.
           var errorTag = _errorMapper.Map(ex)?.ErrorTag;

            if (errorTag.IsNotNullOrEmpty())
            {
                var sessionMetaDataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                // Each attempt gets its own session key. For example, attempt 2 writes
                // "RetrieveRemoteContentRetryResult+2", so earlier attempts are not overwritten.
                sessionMetaDataTracker.AddMetaDataToSession($"{RetrieveRemoteContentResultDiagnosticsRetryErrorMetaDataKey}+{retryAttempt}", errorTag);
            }
        }
    }
}
