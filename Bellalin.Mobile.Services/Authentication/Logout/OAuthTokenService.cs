/*
 * Revokes a refresh token on the OAuth server and reports the outcome as a bool. RevokeToken
 * builds a revocation request from the token and a hash of the device id, posts it to the
 * configured revoke endpoint and hands the reply to the response processor. Any exception from
 * sending or processing is turned into a ServiceResult by the result factory. The outcome is added
 * as metadata to a performance tracker that wraps the whole call.
 */
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Polly.Wrap;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Authentication.Logout
{
    public class OAuthTokenService : IOAuthTokenService
    {
        private const string OAuthTokenServiceDiagnosticsName = "OAuthTokenService";
        private const string OAuthTokenRevocationOperationDiagnosticsName = "OAuthTokenRevocation";
        private const string OAuthTokenRevocationResultDiagnosticsMetaDataKey = "OAuthTokenRevocationResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpResponseProcessor _httpResponseProcessor;
        private readonly IRestServiceResultFactory<OAuthAuthenticationResponse, OAuthAuthenticationResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly OAuthConfiguration _oAuthConfiguration;
        private readonly ICrypto _crypto;

        public OAuthTokenService(IHttpConnection httpConnection, IHttpRequestFactory httpRequestFactory,
            IHttpResponseProcessor httpResponseProcessor,
            IRestServiceResultFactory<OAuthAuthenticationResponse, OAuthAuthenticationResult> resultFactory, IDiagnosticsTracker diagnosticsTracker, ICrypto crypto,
            OAuthConfiguration oAuthConfiguration)
        {
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _httpResponseProcessor = httpResponseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _oAuthConfiguration = oAuthConfiguration;
            _crypto = crypto; 
        }

        public async Task<bool> RevokeToken(string deviceId, string refreshToken, CancellationToken cancellationToken)
        {
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(OAuthTokenServiceDiagnosticsName, OAuthTokenRevocationOperationDiagnosticsName))
            {
                // The device id is not sent as given but as the value from
                // GenerateSha256Base64Hash, and the hint is fixed to RefreshToken. This line and
                // the next sit outside the try, so an exception from them reaches the caller
                // instead of becoming a false result.
                var request = new OAuthTokenRevocationRequest(OAuthGrantType.RefreshToken, refreshToken, _crypto.GenerateSha256Base64Hash(deviceId));
                var httpRequest = _httpRequestFactory.Create(_oAuthConfiguration.RevokeTokenEndpoint, HttpMethod.Post, request);

                ServiceResult<OAuthAuthenticationResult> authenticationResult;

                try
                {
                    var httpResponseMessage = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationToken);

                    // NotFound is listed as an accepted code alongside OK, so these rules do not
                    // single out a 404 from the revoke endpoint as a failure.
                    var processingRules = new HttpResponseProcessingRules(new[] { HttpStatusCode.OK, HttpStatusCode.NotFound });
                    await _httpResponseProcessor.ProcessResponse<OAuthAuthenticationResponse>(httpResponseMessage, processingRules);

                    // The processed body is never read. Reaching this line is itself the success
                    // signal, so Success comes only from no exception being thrown.
                    authenticationResult = new ServiceResult<OAuthAuthenticationResult>(new OAuthAuthenticationResult(AuthenticationStatus.Success));
                }
                catch (System.Exception ex)
                {
                    // Every exception type lands here. Whatever status or error the factory yields
                    // decides the bool returned below.
                    authenticationResult = _resultFactory.Convert(ex);
                }

                // Records the error tag when the result carries an error, otherwise the status
                // name, such as "Success" on the normal path.
                performanceTracker.AddMetadata(OAuthTokenRevocationResultDiagnosticsMetaDataKey, authenticationResult.Error != null ? authenticationResult.Error.ErrorTag : authenticationResult.ResultData.Status.ToString());

                // True only when result data exists with status Success.
                return authenticationResult.ResultData?.Status == AuthenticationStatus.Success;
            }
        }
    }
}
