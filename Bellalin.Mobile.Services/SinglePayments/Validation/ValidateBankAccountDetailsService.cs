using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;

namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    /// <summary>
    /// Used to validate bank account details
    /// </summary>
    public class ValidateBankAccountDetailsService : IValidateBankAccountDetailsService
    {
        /// <summary>
        /// These names identify this operation and its outcome in the diagnostics output.
        /// </summary>
        private const string ValidateBankAccountDetailsServiceDiagnosticsName = "ValidateBankAccountDetailsService";
        private const string ValidateBankAccountDetailsOperationDiagnosticsName = "ValidateBankAccountDetails";
        private const string ValidateBankAccountDetailsResultDiagnosticsMetaDataKey = "ValidateBankAccountDetailsResult";
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IRestServiceResultFactory<HttpResponseMessage, ValidateBankAccountDetailsResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Constructor for the ValidateBankAccountDetailsService class
        /// </summary>
        /// <param name="resultFactory">Service result factory instance used to convert http status codes to service results</param>
        /// <param name="diagnosticsTracker">Instance used to tag api call diagnostics</param>
        /// <param name="requestFactory">The factory used to create http request messages</param>
        /// <param name="httpConnection">The http connection used to make outbound http requests</param>
        /// <param name="serverConfig">The server configuration containing path information for the api's that will be called by this service</param>
        public ValidateBankAccountDetailsService(IRestServiceResultFactory<HttpResponseMessage, ValidateBankAccountDetailsResult> resultFactory, 
                                                IDiagnosticsTracker diagnosticsTracker,
                                                IHttpRequestFactory requestFactory,
                                                IHttpConnection httpConnection,
                                                ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// Async method that validates bank account details
        /// </summary>
        /// <param name="securePolicyNumber">A custom label applied to a policy to represent a secure policy number</param>
        /// <param name="validateBankAccountDetailsRequest">The request object containing the details that should be validated</param>
        /// <param name="cancellationToken">The cancellationToken used to determine if the http request should be cancelled </param>
        /// <returns>Returns an asynchronous task containing the service result that contains the result of the operation</returns>
        public async Task<ServiceResult<ValidateBankAccountDetailsResult>> ValidateBankAccountDetails(string securePolicyNumber, ValidateBankAccountDetailsRequest validateBankAccountDetailsRequest, CancellationToken cancellationToken)
        {
            // The path is checked before the performance tracker opens, so a missing path throws
            // to the caller instead of becoming a failed service result and is never timed.
            Throw.IfNullOrEmpty(_serverConfig.Api.PensionSinglePaymentValidateBankAccountDetailsPath, nameof(_serverConfig.Api.PensionSinglePaymentValidateBankAccountDetailsPath));

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ValidateBankAccountDetailsServiceDiagnosticsName, ValidateBankAccountDetailsOperationDiagnosticsName ))
            {
                HttpRequestMessageWithCookies requestMetadata = null;
                HttpResponseMessageWithCookies response = null;
                ServiceResult<ValidateBankAccountDetailsResult> result;

                try
                {
                    // The configured path is a format string whose {0} slot receives the secure
                    // policy number; a path without that slot produces the same URI for every
                    // policy.
                    var uri = string.Format(_serverConfig.Api.PensionSinglePaymentValidateBankAccountDetailsPath, securePolicyNumber);

                    // The request body is the validation request itself, sent by POST.
                    requestMetadata = _requestFactory.CreateWithCookies(uri, HttpMethod.Post, validateBankAccountDetailsRequest);
                    response = await _httpConnection.ExecuteRequestAsync(requestMetadata, cancellationToken).ConfigureAwait(false);

                    // The raw HTTP response is handed to the result factory unparsed, because this
                    // service's factory is typed on HttpResponseMessage rather than a response
                    // body.
                    result = _resultFactory.Convert(response.ResponseMessage);
                }
                catch (System.Exception e)
                {
                    // Any exception, including cancellation, is turned into a failed result, so
                    // this method reports failure through the result rather than by throwing.
                    result = _resultFactory.Convert(e);
                }

                // The outcome is tagged after the try block so both success and failure are
                // recorded; this line reads result.Error without a null check on result.
                performanceTracker.AddMetadata(ValidateBankAccountDetailsResultDiagnosticsMetaDataKey, null != result.Error ? result.Error.ErrorTag : "Success");
                // Disposal happens only after the result is built, because the converted result
                // may still read from the response message.
                requestMetadata?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();

                return result;
            }
        }
    }
}
