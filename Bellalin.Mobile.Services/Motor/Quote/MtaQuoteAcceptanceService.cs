/*
 * Accepts an MTA quote by posting the policy number and quote sequence number to the configured
 * acceptance path, and reports the outcome as a ServiceResult<MtaQuoteAcceptanceResult>.
 * AcceptMtaQuote validates its arguments and hands request creation and sending to
 * GetMtaQuoteAcceptanceResponse. It then reads a boolean from the response processor instead of a
 * deserialized body. A failure becomes an error in one of two ways: a false outcome gives an
 * UnknownServiceError, and any exception is mapped by IRestServiceErrorMapper. A performance
 * tracker spans the call and records the error tag or "Success".
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Motor.Models;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.Services.Motor.Quote
{
    /// <summary>
    /// Provides an impleemntation of the service contract to accept MTA quotes
    /// </summary>
    public class MtaQuoteAcceptanceService : IMtaQuoteAcceptanceService
    {
        private const string MtaQuoteAcceptanceServiceDiagnosticsName = "MtaQuoteAcceptanceService";
        private const string MtaQuoteAcceptanceOperationDiagnosticsName = "MtaQuoteAcceptance";
        private const string MtaQuoteAcceptanceResultDiagnosticsMetaDataKey = "MtaQuoteAcceptanceResult";

        private readonly IHttpResponseProcessor _responseProcessor;
        /// <summary>
        /// Builds error results from exceptions. Success and false outcomes are built directly, so
        /// no result factory is injected.
        /// </summary>
        private readonly IRestServiceErrorMapper _errorMapper;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly ServerConfiguration _serverConfig;

        public MtaQuoteAcceptanceService(IHttpResponseProcessor responseProcessor, IRestServiceErrorMapper errorMapper, 
            IDiagnosticsTracker diagnosticsTracker, IHttpConnection httpConnection, IHttpRequestFactory requestFactory, ServerConfiguration serverConfig)
        {
            this._responseProcessor = responseProcessor;
            this._errorMapper = errorMapper;
            this._diagnosticsTracker = diagnosticsTracker;
            this._httpConnection = httpConnection;
            this._requestFactory = requestFactory;
            this._serverConfig = serverConfig;
        }

        /// <summary>
        /// Accepts a MTA quote
        /// </summary>
        /// <param name="policyNumber">The policy number</param>
        /// <param name="quoteSequenceNumber">The quote sequence number</param>
        /// <param name="cancellationToken">A token that allows the process to be canceled</param>
        /// <returns>The MTA quote acceptance result</returns>
        public async Task<ServiceResult<MtaQuoteAcceptanceResult>> AcceptMtaQuote(string policyNumber, string quoteSequenceNumber, CancellationToken cancellationToken)
        {
            // These checks run before the try, so null or empty values throw to the caller instead
            // of becoming an error result.
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));
            Throw.IfNullOrEmpty(quoteSequenceNumber, nameof(quoteSequenceNumber));

            using (var performanceTracker = this._diagnosticsTracker.GetCodeBlockPerformanceTracker(
                MtaQuoteAcceptanceServiceDiagnosticsName, MtaQuoteAcceptanceOperationDiagnosticsName))
            {
                ServiceResult<MtaQuoteAcceptanceResult> result;

                try
                {
                    // Exceptions from building or sending the request surface from this await and
                    // are caught below.
                    HttpResponseMessageWithCookies httpResponseWithCookie =
                        await this.GetMtaQuoteAcceptanceResponse(policyNumber, quoteSequenceNumber, cancellationToken);

                    var wasAccepted = this._responseProcessor.ProcessResponseWithCookies(httpResponseWithCookie,
                        HttpResponseProcessingRules.DefaultProcessingRules);

                    // Accepted is only ever true in a success result, because a false outcome
                    // becomes an UnknownServiceError. That error's tag is then logged as the
                    // outcome.
                    result = wasAccepted
                        ? new ServiceResult<MtaQuoteAcceptanceResult>(new MtaQuoteAcceptanceResult(wasAccepted))
                        : new ServiceResult<MtaQuoteAcceptanceResult>(new UnknownServiceError());
                }
                catch (Exception ex)
                {
                    // The mapper chooses the service error for the exception, so the caller
                    // receives a failed result instead of the exception.
                    result = new ServiceResult<MtaQuoteAcceptanceResult>(this._errorMapper.Map(ex));
                }

                // For example, a false outcome records the UnknownServiceError's ErrorTag here,
                // and an accepted one records Success.
                performanceTracker.AddMetadata(MtaQuoteAcceptanceResultDiagnosticsMetaDataKey, 
                    result.Error != null ? result.Error.ErrorTag : "Success");

                return result;
            }
        }

        /// <summary>
        /// Builds the acceptance body and posts it. Unlike the quote path, MtaQuoteAcceptancePath
        /// is used without formatting, so the policy number is sent only in the body.
        /// </summary>
        private async Task<HttpResponseMessageWithCookies> GetMtaQuoteAcceptanceResponse(string policyNumber, 
            string quoteSequenceNumber, CancellationToken cancellationToken)
        {
            var requestContent = new MtaQuoteAcceptanceRequest()
            {
                PolicyNumber = policyNumber,
                QuoteSequenceNumber = quoteSequenceNumber
            };

            HttpRequestMessageWithCookies httpRequestWithCookies = this._requestFactory.CreateWithCookies(
                this._serverConfig.Api.MtaQuoteAcceptancePath, HttpMethod.Post, requestContent);
            return await this._httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);
        }
    }
}
