// Stand-in for ModernHttpClient's NativeMessageHandler (the ModernHttpClient package is not served here).
// It hands on to the framework's HttpClientHandler: the timeout the callers set is applied to each request,
// and when a NativeCookieHandler is given, the cookies that responses set are copied into it.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
        private readonly NativeCookieHandler _cookieHandler;

        public NativeMessageHandler()
            : this(false, false, null)
        {
        }

        public NativeMessageHandler(bool throwOnCaptiveNetwork, bool customSSLVerification, NativeCookieHandler cookieHandler = null)
        {
            _cookieHandler = cookieHandler;
        }

        public TimeSpan? Timeout { get; set; }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            using (var timeoutSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
            {
                if (Timeout.HasValue)
                {
                    timeoutSource.CancelAfter(Timeout.Value);
                }

                HttpResponseMessage response = await base.SendAsync(request, timeoutSource.Token);

                if (_cookieHandler != null && UseCookies && CookieContainer != null)
                {
                    _cookieHandler.SetCookies(CookieContainer.GetCookies(request.RequestUri));
                }

                return response;
            }
        }
    }
}
