/*
 * Looks up the vehicles registered under a number plate by sending a GET to the configured vehicle
 * lookup path with the plate appended. The request factory, the HTTP connection and the response
 * processor run in turn. The result factory turns either the processed response or any exception
 * into a ServiceResult, so callers get failures as results rather than throws, apart from an empty
 * registration number. Each call is timed by a diagnostics performance tracker, which also records
 * Success or the error tag.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Motor.Models;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.Motor.VehicleLookup
{
    public class VehicleLookupService : IVehicleLookupService
    {
        private const string VehicleLookupServiceDiagnosticsName = "VehicleLookupService";
        private const string VehicleLookupOperationDiagnosticsName = "VehicleLookup";

        /// <summary>
        /// Metadata key whose value is either Success or the error tag of the failed result.
        /// </summary>
        private const string VehicleLookupResultDiagnosticsMetaDataKey = "VehicleLookupResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<VehicleLookupResponse, VehicleLookupResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        public VehicleLookupService(IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<VehicleLookupResponse, VehicleLookupResult> resultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        public async Task<ServiceResult<VehicleLookupResult>> GetVehiclesAsync(string registrationNumber,
            CancellationToken cancellationToken)
        {
            // This check sits outside the try block, so a null or empty registration number throws
            // to the caller instead of becoming an error result.
            Throw.IfNullOrEmpty(registrationNumber,"registrationNumber");
            // Only spaces are removed, so "AB12 CDE" becomes "AB12CDE". That value is appended
            // directly to VehicleLookupPath, so the configured path must already end where the
            // plate belongs.
            var cleanedRegistrationNumber = registrationNumber.Replace(" ", string.Empty);
            ServiceResult<VehicleLookupResult> result = null;

            using (var perfTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(VehicleLookupServiceDiagnosticsName,
                VehicleLookupOperationDiagnosticsName))
            {
                // Declared outside the try so that both messages can be disposed after the catch,
                // whichever step failed.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    // Create Request
                    httpRequestWithCookies = _requestFactory.CreateWithCookies(_serverConfig.Api.VehicleLookupPath + cleanedRegistrationNumber,
                        HttpMethod.Get,
                        null);

                    // Execute Reuest
                    httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies,
                        cancellationToken).ConfigureAwait(false);

                    // Process Response
                    var response = await _responseProcessor.ProcessResponseWithCookies<VehicleLookupResponse>(httpResponseWithCookies,
                        HttpResponseProcessingRules.DefaultProcessingRules).ConfigureAwait(false);

                    // Passes the registration number as the caller gave it, spaces included, so
                    // the returned vehicles carry that form rather than the cleaned one used in
                    // the URL.
                    result = CreateResult(response, registrationNumber);
                }
                catch (Exception ex)
                {
                    // Any failure, including cancellation through the token, becomes an error
                    // ServiceResult via the result factory.
                    result = _resultFactory.Convert(ex);
                }

                // result is set on both paths, so Error is read without a null check. A null Error
                // means success.
                perfTracker.AddMetadata(VehicleLookupResultDiagnosticsMetaDataKey,
                    result.Error != null ? result.Error.ErrorTag : "Success");

                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// Converts the processed response through the result factory and stamps every returned
        /// vehicle with the registration number. A null Vehicles collection is left untouched.
        /// </summary>
        private ServiceResult<VehicleLookupResult> CreateResult(VehicleLookupResponse response, string registrationNumber)
        {
            var result = _resultFactory.Convert(response);

            if (result.ResultData.Vehicles != null)
            {
                foreach (Vehicle vehicle in result.ResultData.Vehicles)
                {
                    vehicle.RegistrationNumber = registrationNumber;
                }
            }

            return result;
        }
    }
}
