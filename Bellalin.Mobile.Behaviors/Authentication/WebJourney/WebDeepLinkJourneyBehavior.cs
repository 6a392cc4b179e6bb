/*
 * Turns relative paths or absolute URIs into links for account web pages, with analytics visitor
 * info added to the target. On the authenticated paths, the target is percent-encoded by
 * AppendVisitorInfo, a token is fetched under a configured timeout, and GetWebJourneyResult either
 * formats the SSO link or maps the service error to a status. Exceptions in those paths become
 * status results. The unauthenticated methods only parse the URL, giving null when it cannot be
 * parsed. The behavior holds no mutable state; every request reads the injected SsoConfiguration
 * and services.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Authentication.Token;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Errors;

namespace Bellalin.Mobile.Behaviors.Authentication.WebJourney
{
    /// <summary>
    /// Builds single-sign-on links that open account web pages with a fresh token, and adds
    /// analytics visitor info to the target URL.
    /// </summary>
    public class WebDeepLinkJourneyBehavior : IWebDeepLinkJourneyBehavior
    {
        /// <summary>
        /// The redirect URL sits inside this query string, so its own '&amp;' and '=' must be
        /// encoded first, or they would split into separate SSO parameters.
        /// </summary>
        private const string SsoPathFormat = "{0}?token={1}&redirurl={2}&accessdef={3}";
        /// <summary>
        /// Only the join character is named here; '=', '@' and '%7C' are replaced by literals
        /// inside AppendVisitorInfo.
        /// </summary>
        private const string QueryStringJoinCharacter = "&";
        private const string EncodedQueryStringJoinCharacter = "%26";

        private readonly IAuthenticationTokenService _authenticationTokenService;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        /// <summary>
        /// Supplies BaseUrl, TokenTimeoutSeconds, WebSsoPath and SsoAccessDefinition, all read on
        /// each request rather than cached.
        /// </summary>
        private readonly SsoConfiguration _ssoConfig;
        private readonly IAnalyticsTracker _analyticsTracker;

        public WebDeepLinkJourneyBehavior(
            IAuthenticationTokenService authenticationTokenService,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            SsoConfiguration ssoConfig,
            IAnalyticsTracker analyticsTracker)
        {
            _authenticationTokenService = authenticationTokenService;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _ssoConfig = ssoConfig;
            _analyticsTracker = analyticsTracker;
        }

        public async virtual Task<WebDeepLinkJourneyResult> GetAuthenticatedWebJourney(string relativePath)
        {
            WebDeepLinkJourneyResult webDeepLinkJourneyResult;
            try
            {
                // Visitor info and encoding are applied before the path is combined with the SSO
                // base URL.
                var updatedUrl = await AppendVisitorInfo(relativePath);
                // The result is the absolute form of the already encoded path under the SSO base
                // URL, and it becomes the redirurl value.
                var redirectUrl = new UrlBuilder()
                    .WithPath(updatedUrl)
                    .Build(_ssoConfig.BaseUrl)
                    .AbsoluteUri;

                // The token request is cancelled after TokenTimeoutSeconds. It is surfaced here as
                // TimeoutException or a TimeOutServiceError.
                using (var cancellationTokenSource = _cancellationTokenSourceProvider
                    .GetCancellationTokenSource(_ssoConfig.TokenTimeoutSeconds))
                {
                    var tokenResult = await _authenticationTokenService
                        .GetToken(cancellationTokenSource.Token);

                    // Here the link is rooted at the configured SSO base URL; the Uri overload
                    // instead uses the incoming URI's scheme, host and port.
                    webDeepLinkJourneyResult = GetWebJourneyResult(tokenResult, _ssoConfig.BaseUrl, redirectUrl);
                }
            }
            catch (UriFormatException fex)
            {
                // Any UriFormatException in the try block maps to ParseError, not only one raised
                // while building the URL.
                Logger.Log("An error occurred building the url.", fex);
                webDeepLinkJourneyResult = new WebDeepLinkJourneyResult(WebDeepLinkJourneyStatus.ParseError);
            }
            catch (TimeoutException tex)
            {
                Logger.Log("Timed out exception occurred in retrieving token.", tex);
                webDeepLinkJourneyResult = new WebDeepLinkJourneyResult(WebDeepLinkJourneyStatus.TimeOut);
            }
            catch (Exception ex)
            {
                Logger.Log("An unknown error occurred in retrieving token.", ex);
                webDeepLinkJourneyResult = new WebDeepLinkJourneyResult(WebDeepLinkJourneyStatus.UnknownError);
            }

            // Each branch sets the result, so failures reach the caller as a status with no link.
            return webDeepLinkJourneyResult;
        }

        public async Task<WebDeepLinkJourneyResult> GetAuthenticatedWebJourneyWithUri(Uri uri)
        {
            WebDeepLinkJourneyResult webDeepLinkJourneyResult;
            try
            {
                // Only URLs whose scheme and host match the SSO base URL are given a token.
                if (!HasSsoAuthority(uri))
                {
                    Logger.Log("The url is not on the configured SSO host.", new UriFormatException(nameof(uri)));
                    // This returns before any token is requested. ParseError is used even though
                    // the URI itself is well formed.
                    return new WebDeepLinkJourneyResult(WebDeepLinkJourneyStatus.ParseError);
                }

                // Visitor info is requested twice on this path: once here, and again inside
                // AppendVisitorInfo.
                var path = await _analyticsTracker.GetUrlWithVisitorInfo(uri.AbsoluteUri);
                // The visitor-tagged absolute URL is encoded as a whole and used directly as the
                // redirect, with no base URL added.
                var redirectUrl = await AppendVisitorInfo(path);

                using (var cancellationTokenSource = _cancellationTokenSourceProvider
                    .GetCancellationTokenSource(_ssoConfig.TokenTimeoutSeconds))
                {
                    var tokenResult = await _authenticationTokenService
                        .GetToken(cancellationTokenSource.Token);

                    webDeepLinkJourneyResult = GetWebJourneyResult(
                        tokenResult, 
                        uri.GetLeftPart(UriPartial.Authority), 
                        redirectUrl);
                }
            }
            catch (TimeoutException tex)
            {
                Logger.Log("Timed out exception occurred in retrieving token.", tex);
                // This method has no UriFormatException handler, so an unparsable configured
                // BaseUrl inside HasSsoAuthority ends up as UnknownError. So does a null uri.
                webDeepLinkJourneyResult = new WebDeepLinkJourneyResult(WebDeepLinkJourneyStatus.TimeOut);
            }
            catch (Exception ex)
            {
                Logger.Log("An unknown error occurred in retrieving token.", ex);
                webDeepLinkJourneyResult = new WebDeepLinkJourneyResult(WebDeepLinkJourneyStatus.UnknownError);
            }

            return webDeepLinkJourneyResult;
        }

        /// <summary>
        /// Returns null for a null URL or one that cannot be parsed, instead of throwing.
        /// </summary>
        public async Task<Uri> GetUnauthenticatedWebJourneyAsync(string url)
        {
            if (url == null)
            {
                return null;
            }
            try
            {
                // Exceptions from the tracker other than the two caught below reach the caller.
                var visitorAppendedUrl = await _analyticsTracker.GetUrlWithVisitorInfo(url);
                // A relative result such as "a/b" throws UriFormatException and yields null, as
                // does a null result from the tracker.
                return new Uri(visitorAppendedUrl);
            }
            catch (Exception ex) when (ex is ArgumentNullException || ex is UriFormatException)
            {
                return null;
            }
        }

        public Uri GetUnauthenticatedWebJourney(string url)
        {
            try
            {
                // Unlike the async version, no visitor info is added; the string is only parsed.
                return new Uri(url);
            }
            catch (Exception ex) when (ex is ArgumentNullException || ex is UriFormatException)
            {
                return null;
            }
        }

        private WebDeepLinkJourneyResult GetWebJourneyResult(
            ServiceResult<AuthenticationTokenResult> authenticationTokenResult,
            string baseUrl,
            string redirectUrl)
        {
            // An empty or missing token counts as failure, and the service error is mapped to a
            // status.
            var token = authenticationTokenResult.ResultData?.Token;
            // For example, a token of "abc" gives Success with a link. A null or empty token gives
            // a status taken from authenticationTokenResult.Error, and the link is null.
            return token.IsNotNullOrEmpty() ?
                new WebDeepLinkJourneyResult(WebDeepLinkJourneyStatus.Success,
                    CreateDeepLinkForToken(token, baseUrl, redirectUrl)) :
                new WebDeepLinkJourneyResult(GetAuthenticatedWebJourneyStatus(authenticationTokenResult.Error), null);
        }

        private WebDeepLinkJourneyStatus GetAuthenticatedWebJourneyStatus(ServiceError serviceError)
        {
            // Lookup is by exact runtime type, so subclasses of these errors fall through to
            // UnknownError.
            var serviceErrorTypeToWelcomeBackJourneyStatusMap = new System.Collections.Generic.Dictionary<System.Type, WebDeepLinkJourneyStatus>
            {
                {typeof(TimeOutServiceError), WebDeepLinkJourneyStatus.TimeOut},
                {typeof(InvalidServerResponseServiceError), WebDeepLinkJourneyStatus.InvalidServerResponse},
                {typeof(ParseServiceError), WebDeepLinkJourneyStatus.ParseError}
            };

            // For example, a TimeOutServiceError gives TimeOut. A null error or an unlisted type
            // gives UnknownError.
            if (serviceError != null && serviceErrorTypeToWelcomeBackJourneyStatusMap
                .TryGetValue(serviceError.GetType(), out var webDeepLinkJourneyStatus))
            {
                return webDeepLinkJourneyStatus;
            }

            return WebDeepLinkJourneyStatus.UnknownError;
        }

        private bool HasSsoAuthority(Uri uri)
        {
            var ssoBaseUri = new Uri(_ssoConfig.BaseUrl);
            // SchemeAndServer covers scheme, host and port, so URIs that differ only in path or
            // query match, while a different port does not. A relative URI returns false before
            // any comparison.
            return uri.IsAbsoluteUri && Uri.Compare(
                uri,
                ssoBaseUri,
                UriComponents.SchemeAndServer,
                UriFormat.SafeUnescaped,
                StringComparison.OrdinalIgnoreCase) == 0;
        }

        private Uri CreateDeepLinkForToken(string token, string baseUrl, string redirectUrl)
        {
            // With WebSsoPath "p", token "t", redirect "r" and access definition "d", the
            // formatted string is "p?token=t&redirurl=r&accessdef=d", which is then combined with
            // baseUrl.
            return UriConcatenator.CreateUri(
                baseUrl,
                string.Format(
                    SsoPathFormat,
                    _ssoConfig.WebSsoPath,
                    token,
                    redirectUrl,
                    _ssoConfig.SsoAccessDefinition));
        }

        private async Task<string> AppendVisitorInfo(string relativePath)
        {
            // Visitor info is added before encoding, so any '&' and '=' it brings are encoded
            // along with the path's own.
            var path = await _analyticsTracker.GetUrlWithVisitorInfo(relativePath);
            // Example: "a?x=1&y=2" becomes "a?x%3D1%26y%3D2".
            var updatedUrl = path.Replace(QueryStringJoinCharacter, EncodedQueryStringJoinCharacter);

            // An already encoded '|' is encoded again so that it survives the extra decode of the
            // redirect parameter.
            updatedUrl = updatedUrl.Replace("%7C", "%257C");
            // Other existing escapes such as "%20" are left as they are, and '?', '/' and '#' are
            // not touched.
            updatedUrl = updatedUrl.Replace("=", "%3D");
            // For example, "u@x" becomes "u%40x".
            updatedUrl = updatedUrl.Replace("@", "%40");

            return updatedUrl;
        }
    }
}
