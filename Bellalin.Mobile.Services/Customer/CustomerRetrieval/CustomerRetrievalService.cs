/*
 * Fetches the customer record with a GET request, optionally narrowed by a query type that is
 * appended to the configured customer path, and turns the HTTP outcome into a typed ServiceResult.
 * Each attempt inside the resilience policy builds and sends a new request, then branches on the
 * status code: a 404 body is parsed as a not-found response and converted by its own factory, and
 * any other status goes through default processing and the main result factory. Exceptions that
 * escape the policy are converted by the main factory, the outcome is recorded on a performance
 * tracker, and errors seen during retries are written to session metadata.
 */
namespace Bellalin.Mobile.Services.Customer.CustomerRetrieval
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Net.Http;
	using System.Threading;
	using System.Threading.Tasks;
	using Bellalin.Mobile.Application.Support.Configuration.Models;
	using Bellalin.Mobile.Application.Support.Diagnostics;
	using Bellalin.Mobile.Application.Support.Diagnostics.Session;
	using Bellalin.Mobile.Application.Support.Extensions;
	using Bellalin.Mobile.Components.Http.Connection;
	using Bellalin.Mobile.Components.Http.Models;
	using Bellalin.Mobile.Services.Customer.Models;
	using Bellalin.Mobile.Services.Http.Response;
	using Bellalin.Mobile.Services.Support.Http.Request;
	using Bellalin.Mobile.Services.Support.Http.Resilience;
	using Bellalin.Mobile.Services.Support.Http.Response;

	public class CustomerRetrievalService : ICustomerRetrievalService
	{
		private const string CustomerRetrievalServiceDiagnosticsName = "CustomerRetrievalService";
		private const string GetCustomerOperationDiagnosticsName = "GetCustomer";
		private const string GetCustomerResultDiagnosticsMetaDataKey = "GetCustomerResult";
		/// <summary>
		/// Prefix for per-retry session keys, giving "GetCustomerRetryErrorResult+1" when
		/// retryAttempt is 1.
		/// </summary>
		private const string GetCustomerResultDiagnosticsRetryErrorMetaDataKey = "GetCustomerRetryErrorResult";

		private readonly IHttpConnection _httpConnection;
		private readonly IHttpRequestFactory _requestFactory;
		private readonly IHttpResponseProcessor _responseProcessor;
		private readonly IRestServiceResultFactory<CustomerRetrievalResponse, CustomerRetrievalResult> _resultFactory;
		private readonly IRestServiceResultFactory<CustomerNotFoundResponse, CustomerRetrievalResult> _customerNotFoundFactory;
		private readonly IHttpResilienceProvider _resilienceProvider;
		private readonly IDiagnosticsTracker _diagnosticsTracker;
		private readonly ServerConfiguration _serverConfig;

		public CustomerRetrievalService(
			IHttpConnection httpConnection,
			IHttpRequestFactory requestFactory,
			IHttpResponseProcessor responseProcessor,
			IRestServiceResultFactory<CustomerRetrievalResponse,
			CustomerRetrievalResult> resultFactory,
			IRestServiceResultFactory<CustomerNotFoundResponse,
			CustomerRetrievalResult> customerNotFoundFactory,
			IHttpResilienceProvider resilienceProvider,
			IDiagnosticsTracker diagnosticsTracker,
			ServerConfiguration serverConfig)
		{
			this._httpConnection = httpConnection;
			this._requestFactory = requestFactory;
			this._responseProcessor = responseProcessor;
			this._resultFactory = resultFactory;
			this._customerNotFoundFactory = customerNotFoundFactory;
			this._resilienceProvider = resilienceProvider;
			this._diagnosticsTracker = diagnosticsTracker;
			this._serverConfig = serverConfig;
		}

		/// <summary>Performs the <see cref="ICustomerRetrievalService.GetCustomer"/> operation</summary>
		public async Task<ServiceResult<CustomerRetrievalResult>> GetCustomer(CancellationToken cancellationToken, QueryType queryType = QueryType.None)
		{
			// Get the full retrieval resource path
			var queryString = queryType == QueryType.None
				? string.Empty
				: $"{queryType.ToString()[0]}".ToLowerInvariant() + queryType.ToString().Substring(1);

			// Only the first letter of the enum name is lowercased, so a member named AbcDef
			// yields "abcDef", while None yields an empty string; the text is appended with no
			// separator, so any separator has to be part of GetCustomerPath itself.
			var customerPath = _serverConfig.Api.GetCustomerPath + queryString;

			// Perform Get Customer Request and handle failures gracefully
			ServiceResult<CustomerRetrievalResult> result = null;
			using (var performanceTracker = this._diagnosticsTracker.GetCodeBlockPerformanceTracker(
				CustomerRetrievalServiceDiagnosticsName, GetCustomerOperationDiagnosticsName))
			{
				// Kept outside the lambda so the last attempt's messages can be disposed once the
				// policy returns.
				HttpRequestMessageWithCookies httpRequestWithCookies = null;
				HttpResponseMessageWithCookies httpResponseWithCookies = null;
				try
				{
					await this._resilienceProvider.ExecuteWithResilienceAsync(
						HttpResiliencePolicy.StandardHttpResilience,
						this._serverConfig.Api.DefaultRetryCount,
						async () =>
						{
							// A new request is created on each attempt, so a retry never resends a
							// message that was already sent.
							httpRequestWithCookies = this._requestFactory
								.CreateWithCookies(customerPath, HttpMethod.Get);
							httpResponseWithCookies = await this._httpConnection
								.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);

							// A 404 is read as a not-found payload instead of a plain failure, so
							// its body can be converted into a specific retrieval result.
							if (httpResponseWithCookies.ResponseMessage.StatusCode == HttpStatusCode.NotFound)
							{
								// The accepted list is all success codes plus 404 and 500; in this
								// branch the status is always 404, which these rules admit.
								var acceptedResponseCodes = new List<HttpStatusCode>();
								acceptedResponseCodes.AddRange(HttpStatusCodeGroups.AllSuccessCodes);
								acceptedResponseCodes.Add(HttpStatusCode.NotFound);
								acceptedResponseCodes.Add(HttpStatusCode.InternalServerError);

								var response = await this._responseProcessor
									.ProcessResponse<CustomerNotFoundResponse>(httpResponseWithCookies.ResponseMessage,
										new HttpResponseProcessingRules(
											acceptedResponseCodes));
								result = this._customerNotFoundFactory.Convert(response);
							}
							else
							{
								// Every status other than 404 is processed with the default rules,
								// and the response is converted by the main factory.
								var response = await this._responseProcessor
									.ProcessResponse<CustomerRetrievalResponse>(httpResponseWithCookies.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules);
								result = this._resultFactory.Convert(response);
							}
						},
						this.TrackRetryError);
				}
				catch (Exception ex)
				{
					// Service Exception Occurred
					result = this._resultFactory.Convert(ex);
				}

				// Uses the error tag when the result has an error and otherwise "Success"; a null
				// ErrorTag also falls back to "Success".
				performanceTracker.AddMetadata(GetCustomerResultDiagnosticsMetaDataKey,
					result.Error?.ErrorTag ?? "Success");

				httpRequestWithCookies?.RequestMessage.TryDispose();
				httpResponseWithCookies?.ResponseMessage.TryDispose();
			}

			return result;
		}

		/// <summary>
		/// Retry callback that converts the exception with the main result factory only to read its
		/// error tag, and skips session logging when there is no error or the tag is empty.
		/// </summary>
		private void TrackRetryError(Exception ex, int retryAttempt)
		{
			var errorTag = this._resultFactory.Convert(ex).Error?.ErrorTag;
			if (!errorTag.IsNotNullOrEmpty())
			{
				return;
			}

			var sessionTracker = this._diagnosticsTracker.GetSessionMetaDataTracker();
			sessionTracker.AddMetaDataToSession(
				$"{GetCustomerResultDiagnosticsRetryErrorMetaDataKey}+{retryAttempt}", errorTag);
		}
	}
}
