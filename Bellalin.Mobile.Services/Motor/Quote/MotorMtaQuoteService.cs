/*
 * Requests a replace-vehicle MTA quote for a policy. The arguments are checked, wrapped in a
 * ReplaceVehicleQuoteRequest, and posted through the request factory and HTTP connection to a path
 * built from configuration. The response is processed into a MotorMtaQuote, and the result factory
 * turns it into a ServiceResult; the same factory turns any exception raised after validation into
 * an error result. A performance tracker spans the call and records either the error tag or
 * "Success" as metadata, and then the request and response messages are disposed.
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
using Bellalin.Mobile.Application.Support.Extensions;

namespace Bellalin.Mobile.Services.Motor.Quote
{
    /// <summary>
    /// Provides operations that relate to obtaining Motor MTA quote for replace vehicle.
    /// </summary>
    public class MotorMtaQuoteService : IMotorMtaQuoteService
    {
        /// <summary>
        /// The service and operation names identify the timed block in diagnostics, and the key
        /// below names the outcome metadata.
        /// </summary>
        private const string MotorMtaQuoteServiceDiagnosticsName = "MotorMtaQuoteService";
        private const string MotorMtaQuoteOperationDiagnosticsName = "MotorMtaQuote";
        private const string MotorMtaQuoteResultDiagnosticsMetaDataKey = "MotorMtaQuoteResult";

        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<MotorMtaQuote, MotorMtaQuoteResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly ServerConfiguration _serverConfig;

        public MotorMtaQuoteService(IHttpResponseProcessor responseProcessor, IRestServiceResultFactory<MotorMtaQuote, MotorMtaQuoteResult> resultFactory,
            IDiagnosticsTracker diagnosticsTracker, IHttpConnection httpConnection, IHttpRequestFactory requestFactory, ServerConfiguration serverConfig)
        {
            this._responseProcessor = responseProcessor;
            this._resultFactory = resultFactory;
            this._diagnosticsTracker = diagnosticsTracker;
            this._httpConnection = httpConnection;
            this._requestFactory = requestFactory;
            this._serverConfig = serverConfig;
        }

        /// <summary>
        /// The argument checks run before the try. A null or empty policy number or start date, or
        /// a null vehicle, therefore throws to the caller instead of becoming an error result.
        /// </summary>
        public async Task<ServiceResult<MotorMtaQuoteResult>> GenerateReplaceVehicleQuoteAsync(string policyNumber, string effectiveStartDate, UpdatedVehicle vehicle,
            CancellationToken cancellationToken)
        {
            Throw.IfNullOrEmpty(policyNumber, nameof(policyNumber));
            Throw.IfNullOrEmpty(effectiveStartDate, nameof(effectiveStartDate));
            Throw.IfNull(vehicle, nameof(vehicle));

            // The tracker is disposed at the end of the using block, so the timing closes only
            // after the metadata is added and the messages are disposed.
            using (var performanceTracker = this._diagnosticsTracker.GetCodeBlockPerformanceTracker(
                MotorMtaQuoteServiceDiagnosticsName, MotorMtaQuoteOperationDiagnosticsName))
            {
                ServiceResult<MotorMtaQuoteResult> result;
                // These are declared as null outside the try so the cleanup after it can dispose
                // whichever messages exist. If creation or sending fails, the ?. operator skips
                // the ones that were never set.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    var requestContent = new ReplaceVehicleQuoteRequest()
                    {
                        PolicyNumber = policyNumber,
                        UpdatedVehicle = vehicle,
                        EffectiveStartDate = effectiveStartDate
                    };

                    // MotorMtaQuotePath is a format string whose {0} takes the policy number, so
                    // "policies/{0}/quote" with "P1" gives "policies/P1/quote". A malformed format
                    // throws FormatException, which the catch converts.
                    var apiPath = string.Format(this._serverConfig.Api.MotorMtaQuotePath, policyNumber);
                    httpRequestWithCookies = this._requestFactory.CreateWithCookies(apiPath, HttpMethod.Post, requestContent);
                    httpResponseWithCookies = await this._httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);
                    // Any exception from creating, sending or processing the request is caught
                    // below and converted, not rethrown.
                    var mtaQuote = await this._responseProcessor.ProcessResponseWithCookies<MotorMtaQuote>(httpResponseWithCookies, HttpResponseProcessingRules.DefaultProcessingRules);
                    result = this._resultFactory.Convert(mtaQuote);
                }
                catch (Exception exception)
                {
                    result = this._resultFactory.Convert(exception);
                }

                // Records the ErrorTag when the result carries an error, and the literal Success
                // otherwise.
                performanceTracker.AddMetadata(MotorMtaQuoteResultDiagnosticsMetaDataKey, result.Error != null ? result.Error.ErrorTag : "Success");
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
                return result;
            }
        }
    }
}
