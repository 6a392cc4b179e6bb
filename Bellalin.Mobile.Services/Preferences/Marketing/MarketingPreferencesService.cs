/*
 * Fetches and updates marketing preferences over HTTP against the API path from the server
 * configuration, and returns every outcome as a ServiceResult instead of letting exceptions
 * escape. Both operations follow the same sequence: open a performance tracker, build a request
 * that carries cookies, execute it, check the status through response processing rules, convert
 * the outcome with the result factory, record a success or error tag, and dispose the request and
 * response messages. Retrieval reads a preferences body from a 200 reply. An update sends the
 * values as strings and accepts a 202 reply without reading preferences back.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Models.Marketing;
using Bellalin.Mobile.Services.Http.Errors;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.Preferences.Marketing
{
	public class MarketingPreferencesService : IMarketingPreferencesService
	{
		/// <summary>
		/// The service and operation names identify the timed block in diagnostics, and the
		/// metadata keys label the outcome tag recorded when each operation finishes.
		/// </summary>
		private const string DiagnosticsServiceName = "MarketingPreferencesService";

		private const string DiagnosticsRetrieveOperationName = "RetrieveMarketingPreferences";
		private const string DiagnosticsRetrieveMetadataKeyResult = "RetrieveMarketingPreferencesResult";

		private const string DiagnosticsUpdateOperationName = "UpdateMarketingPreferences";
		private const string DiagnosticsUpdateMetadataKeyResult = "UpdateMarketingPreferencesResult";

		private readonly IDiagnosticsTracker _diagnosticsTracker;
		private readonly IHttpRequestFactory _requestFactory;
		private readonly IHttpConnection _httpConnection;
		private readonly IHttpResponseProcessor _httpResponseProcessor;
		private readonly IRestServiceResultFactory<MarketingPreferences, MarketingPreferencesResult> _resultFactory;
		private readonly ServerConfiguration _serverConfig;

		/// <param name="diagnosticsTracker">Diagnostics tracker to track diagnostics data.</param>
		/// <param name="requestFactory">Request factory to create HTTP request.</param>
		/// <param name="httpConnection">Http connection to execute HTTP requests.</param>
		/// <param name="responseProcessor">Http response processor to process HTTP response.</param>
		/// <param name="resultFactory">Result factory to convert to service result.</param>
		/// <param name="serverConfig">Server configuration API.</param>
		public MarketingPreferencesService(IDiagnosticsTracker diagnosticsTracker, IHttpRequestFactory requestFactory, IHttpConnection httpConnection, IHttpResponseProcessor responseProcessor, IRestServiceResultFactory<MarketingPreferences, MarketingPreferencesResult> resultFactory, ServerConfiguration serverConfig)
		{
			this._diagnosticsTracker = diagnosticsTracker;
			this._requestFactory = requestFactory;
			this._httpConnection = httpConnection;
			this._httpResponseProcessor = responseProcessor;
			this._resultFactory = resultFactory;
			this._serverConfig = serverConfig;
		}

		/// <inheritdoc />
		public async Task<ServiceResult<MarketingPreferencesResult>> RetrieveMarketingPreferences(CancellationToken cancellationToken)
		{
			// This is assigned on both the success path and the exception path, so it has been set
			// by the time the error tag is read below.
			ServiceResult<MarketingPreferencesResult> result = null;

			using (ICodeBlockPerformanceTracker diagnostics = this._diagnosticsTracker.GetCodeBlockPerformanceTracker(DiagnosticsServiceName, DiagnosticsRetrieveOperationName))
			{
				// These are declared outside the try so the cleanup after the catch can reach
				// them. Either one stays null if an exception occurs before it is assigned, which
				// is why disposal uses null-conditional access.
				Components.Http.Models.HttpRequestMessageWithCookies httpRequestWithCookies = null;
				Components.Http.Models.HttpResponseMessageWithCookies httpResponseWithCookies = null;

				try
				{
					httpRequestWithCookies = this._requestFactory.CreateWithCookies(this._serverConfig.Api.MarketingPreferencesPath, HttpMethod.Get);
					httpResponseWithCookies = await this._httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);

					// Only 200 OK is passed as the expected status, so the response processor
					// decides how any other status is treated. Anything it throws is caught below.
					HttpResponseProcessingRules httpResponseProcessingRules = new HttpResponseProcessingRules(HttpStatusCode.OK);
					MarketingPreferences preferences = await this._httpResponseProcessor.ProcessResponseWithCookies<MarketingPreferences>(httpResponseWithCookies, httpResponseProcessingRules);
					result = this._resultFactory.Convert(preferences);
				}
				catch (System.Exception exception)
				{
					// Network failures, cancellation and processing errors all arrive here and
					// become an error result rather than reaching the caller.
					result = this._resultFactory.Convert(exception);
				}

				// Tags the timing entry with the error's ErrorTag or the literal Success, and does
				// so before the tracker is disposed at the end of the using block.
				diagnostics.AddMetadata(DiagnosticsRetrieveMetadataKeyResult, result.Error != null ? result.Error.ErrorTag : "Success");
				httpRequestWithCookies?.RequestMessage.TryDispose();
				httpResponseWithCookies?.ResponseMessage.TryDispose();
			}

			return result;
		}

		/// <inheritdoc />
		public async Task<ServiceResult<MarketingPreferencesResult>> UpdateMarketingPreferences(MarketingPreferences preferences, CancellationToken cancellationToken)
		{
			// The argument guard sits outside the try, so whatever it raises reaches the caller
			// instead of being converted into an error result.
			Throw.IfNull(preferences, "preferences");
			ServiceResult<MarketingPreferencesResult> result = null;

			using (ICodeBlockPerformanceTracker diagnostics = this._diagnosticsTracker.GetCodeBlockPerformanceTracker(DiagnosticsServiceName, DiagnosticsUpdateOperationName))
			{
				Components.Http.Models.HttpRequestMessageWithCookies httpRequestWithCookies = null;
				Components.Http.Models.HttpResponseMessageWithCookies httpResponseWithCookies = null;

				try
				{
					// Each preference value is sent in its ToString form. For example, if a value
					// is a bool, true is sent as the string True.
					MarketingPreferencesUpdateRequest update = new MarketingPreferencesUpdateRequest
					{
						PersonalisedMarketing = preferences.PersonalisedMarketing.ToString(),
						Email = preferences.Email.ToString(),
						Phone = preferences.Phone.ToString(),
						TextMessage = preferences.TextMessage.ToString(),
						Post = preferences.Post.ToString()
					};

					httpRequestWithCookies = this._requestFactory.CreateWithCookies(this._serverConfig.Api.MarketingPreferencesPath, HttpMethod.Put, update);
					httpResponseWithCookies = await this._httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);

					// An update expects 202 Accepted and uses the overload that returns only a
					// success flag.
					HttpResponseProcessingRules httpResponseProcessingRules = new HttpResponseProcessingRules(HttpStatusCode.Accepted);
					bool isSuccessful = this._httpResponseProcessor.ProcessResponseWithCookies(httpResponseWithCookies, httpResponseProcessingRules);
					// On success, the result wraps the caller's own preferences object, not data
					// read from the reply. A false flag becomes an
					// InvalidServerResponseServiceError.
					result = isSuccessful ? this._resultFactory.Convert(preferences) : new ServiceResult<MarketingPreferencesResult>(new InvalidServerResponseServiceError());
				}
				catch (System.Exception exception)
				{
					result = this._resultFactory.Convert(exception);
				}

				diagnostics.AddMetadata(DiagnosticsUpdateMetadataKeyResult, result.Error != null ? result.Error.ErrorTag : "Success");
				httpRequestWithCookies?.RequestMessage.TryDispose();
				httpResponseWithCookies?.ResponseMessage.TryDispose();
			}

			return result;
		}
	}

	/// <summary>
	/// Body of the PUT request, holding each preference as a string built in
	/// UpdateMarketingPreferences.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public sealed class MarketingPreferencesUpdateRequest
	{
		public string PersonalisedMarketing { get; set; }
		public string Email { get; set; }
		public string Phone { get; set; }
		public string TextMessage { get; set; }
		public string Post { get; set; }
	}
}
