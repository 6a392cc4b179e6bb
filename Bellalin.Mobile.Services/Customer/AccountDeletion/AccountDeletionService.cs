/*
 * Sends a customer's account deletion request as a POST to the configured deletion path and
 * returns the outcome as a ServiceResult instead of throwing for transport or server failures.
 * Inside the resilience policy, each attempt builds a fresh request, sends it and checks the
 * response, while an exception that escapes the policy is mapped to a service error. The outcome's
 * error tag, or "Success", is recorded on a performance tracker, and errors raised during retries
 * are also written to session metadata.
 */
namespace Bellalin.Mobile.Services.Customer.AccountDeletion
{
	using System;
	using System.Net;
	using System.Net.Http;
	using System.Threading;
	using System.Threading.Tasks;
	using Bellalin.Mobile.Application.Support.Configuration.Models;
	using Bellalin.Mobile.Application.Support.Diagnostics;
	using Bellalin.Mobile.Application.Support.Diagnostics.Session;
	using Bellalin.Mobile.Application.Support.Error.Exception;
	using Bellalin.Mobile.Application.Support.Extensions;
	using Bellalin.Mobile.Components.Http.Connection;
	using Bellalin.Mobile.Components.Http.Models;
	using Bellalin.Mobile.Services.Customer.Models;
	using Bellalin.Mobile.Services.Http.Response;
	using Bellalin.Mobile.Services.Errors;
	using Bellalin.Mobile.Services.Http.Errors;
	using Bellalin.Mobile.Services.Support.Http.Request;
	using Bellalin.Mobile.Services.Support.Http.Resilience;
	using Bellalin.Mobile.Services.Support.Http.Response;

	public class AccountDeletionService : IAccountDeletionService
	{
		private const string ServiceDiagnosticsName = "AccountDeletionService";
		private const string OperationDiagnosticsName = "RequestAccountDeletion";
		private const string ResultDiagnosticsMetaDataKey = "RequestAccountDeletionResult";
		/// <summary>
		/// Prefix for per-retry session keys; TrackRetryError appends "+" and the attempt number,
		/// so retryAttempt 2 gives "RequestAccountDeletionRetryErrorResult+2".
		/// </summary>
		private const string ResultDiagnosticsRetryErrorMetaDataKey = "RequestAccountDeletionRetryErrorResult";

		private readonly IHttpConnection _httpConnection;
		private readonly IHttpRequestFactory _requestFactory;
		private readonly IHttpResilienceProvider _resilienceProvider;
		private readonly IHttpResponseProcessor _responseProcessor;
		private readonly IRestServiceErrorMapper _errorMapper;
		private readonly IDiagnosticsTracker _diagnosticsTracker;
		private readonly ServerConfiguration _serverConfig;

		public AccountDeletionService(
			IHttpConnection httpConnection,
			IHttpRequestFactory requestFactory,
			IHttpResilienceProvider resilienceProvider,
			IHttpResponseProcessor responseProcessor,
			IRestServiceErrorMapper errorMapper,
			IDiagnosticsTracker diagnosticsTracker,
			ServerConfiguration serverConfig)
		{
			this._httpConnection = httpConnection;
			this._requestFactory = requestFactory;
			this._resilienceProvider = resilienceProvider;
			this._responseProcessor = responseProcessor;
			this._errorMapper = errorMapper;
			this._diagnosticsTracker = diagnosticsTracker;
			this._serverConfig = serverConfig;
		}

		/// <summary>Performs the <see cref="IAccountDeletionService.RequestAccountDeletion"/> operation</summary>
		public async Task<ServiceResult> RequestAccountDeletion(
			string firstName,
			string lastName,
			string contactNumber,
			string emailAddress,
			string customerAvailability,
			CancellationToken cancellationToken)
		{
			// Only these four values are checked; customerAvailability goes into the request model
			// as given, including null or empty.
			Throw.IfNullOrEmpty(firstName, nameof(firstName));
			Throw.IfNullOrEmpty(lastName, nameof(lastName));
			Throw.IfNullOrEmpty(contactNumber, nameof(contactNumber));
			Throw.IfNullOrEmpty(emailAddress, nameof(emailAddress));

			// Starts as an unknown error so that, unless an attempt or the exception handler
			// assigns a result, the caller receives a failure rather than a success.
			var result = new ServiceResult(new UnknownServiceError());
			using (var performanceTracker = this._diagnosticsTracker.GetCodeBlockPerformanceTracker(ServiceDiagnosticsName, OperationDiagnosticsName))
			{
				// Declared outside the retry lambda so the messages from the last attempt can be
				// disposed after the policy finishes; each attempt overwrites them.
				HttpRequestMessageWithCookies httpRequestWithCookies = null;
				HttpResponseMessageWithCookies httpResponseWithCookies = null;
				var requestModel =
					new AccountDeletionRequest(firstName, lastName, contactNumber, emailAddress, customerAvailability);

				try
				{
					await this._resilienceProvider.ExecuteWithResilienceAsync(
						HttpResiliencePolicy.StandardHttpResilience,
						this._serverConfig.Api.DefaultRetryCount,
						async () =>
						{
							// The request is rebuilt inside the lambda on every attempt, so each
							// retry sends a new message rather than one that was already sent.
							httpRequestWithCookies = this._requestFactory
								.CreateWithCookies(this._serverConfig.Api.AccountDeletionPath, HttpMethod.Post, requestModel);
							httpResponseWithCookies = await this._httpConnection
								.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);

							// Only 202 Accepted counts as a good response here; if
							// ProcessResponseWithCookies returns false, the result becomes an
							// invalid-server-response error.
							var processingRules = new HttpResponseProcessingRules(HttpStatusCode.Accepted);

							result = this._responseProcessor.ProcessResponseWithCookies(httpResponseWithCookies,
								processingRules)
								? new ServiceResult()
								: new ServiceResult(new InvalidServerResponseServiceError());

						}, this.TrackRetryError);
				}
				catch (Exception ex)
				{
					// Service Exception Occurred
					result = new ServiceResult(this._errorMapper.Map(ex));
				}

				// Records the error tag for any failure, or "Success" when the result carries no
				// error.
				performanceTracker.AddMetadata(ResultDiagnosticsMetaDataKey,
					result.Error != null ? result.Error.ErrorTag : "Success");

				httpRequestWithCookies?.RequestMessage.TryDispose();
				httpResponseWithCookies?.ResponseMessage.TryDispose();
			}

			return result;
		}

		/// <summary>
		/// Passed to the resilience provider as its retry callback; it maps the exception to an
		/// error tag and, only when that tag is non-empty, stores it in session metadata under a
		/// key that includes the attempt number.
		/// </summary>
		private void TrackRetryError(Exception ex, int retryAttempt)
		{
			var errorTag = this._errorMapper.Map(ex).ErrorTag;
			if (!errorTag.IsNotNullOrEmpty())
			{
				return;
			}

			var sessionTracker = this._diagnosticsTracker.GetSessionMetaDataTracker();
			sessionTracker.AddMetaDataToSession(
				$"{ResultDiagnosticsRetryErrorMetaDataKey}+{retryAttempt}", errorTag);
		}
	}
}
