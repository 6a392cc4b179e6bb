/*
 * Fetches an authentication token from the SSO service. It sends a POST to the configured token
 * path, carrying a request built from the OAuth access definition, through cookie-aware request
 * and response wrappers. The processed response is converted into a ServiceResult by the result
 * factory, and so is any exception raised on the way; the call is timed and tagged by a
 * performance tracker. The configuration objects given at construction fix the path and the
 * request content for every call.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;

namespace Bellalin.Mobile.Services.Authentication.Token
{
    public class AuthenticationTokenService : IAuthenticationTokenService
    {
        private const string AuthenticationTokenServiceDiagnosticsName = 
            "AuthenticationTokenService";
        private const string GetTokenOperationDiagnosticsName = "GetToken";
        private const string GetTokenResultDiagnosticsMetaDataKey = "GetTokenResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<AuthenticationTokenResponse, AuthenticationTokenResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;

        private readonly SsoConfiguration _ssoConfiguration;
        private readonly OAuthConfiguration _oAuthConfiguration;

        public AuthenticationTokenService(
            IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory, 
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<AuthenticationTokenResponse, AuthenticationTokenResult> resultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            SsoConfiguration ssoConfiguration,
            OAuthConfiguration oAuthConfiguration)
        { 
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _ssoConfiguration = ssoConfiguration;
            _oAuthConfiguration = oAuthConfiguration;
        }


        /// <summary>
        /// The only input is the cancellation token; each call builds a fresh request.
        /// </summary>
        public async Task<ServiceResult<AuthenticationTokenResult>> GetToken(CancellationToken cancellationToken)
        {
            ServiceResult<AuthenticationTokenResult> result = null;

			using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(AuthenticationTokenServiceDiagnosticsName, 
                                                                                               GetTokenOperationDiagnosticsName))
			{
				// These are declared outside the try so the disposal below can reach them. They
				// stay null if creating or sending throws first.
				HttpRequestMessageWithCookies httpRequest = null;
				HttpResponseMessageWithCookies httpResponse = null;

				try
				{
					// Cookie-aware creation here pairs with ProcessResponseWithCookies below, and
					// both work on the wrapper types declared above.
					httpRequest = _requestFactory.CreateWithCookies(_ssoConfiguration.TokenPath,
																	HttpMethod.Post,
																	new AuthenticationTokenRequest(_oAuthConfiguration.AccessDefinition));
					httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationToken);

					var response = await _responseProcessor.ProcessResponseWithCookies<AuthenticationTokenResponse>(
                                        httpResponse, HttpResponseProcessingRules.DefaultProcessingRules);

					result = _resultFactory.Convert(response);
				}
				catch (Exception ex)
				{
					// Exceptions are converted rather than rethrown, so result is set before the
					// metadata line on both paths.
					result = _resultFactory.Convert(ex);
				}

				// When there is no error, the metadata records AuthenticationStatus.Success
				// instead of reading anything from the result data.
				performanceTracker.AddMetadata(GetTokenResultDiagnosticsMetaDataKey, (result.Error != null ? result.Error.ErrorTag : AuthenticationStatus.Success.ToString()));

                // Null-conditional access covers an exception that came before a wrapper was
                // created. Only the wrapped messages are disposed, still inside the tracker's
                // using block.
                httpRequest?.RequestMessage.TryDispose();
                httpResponse?.ResponseMessage.TryDispose();
            }

			return result;
        }
    }
}
