/*
 * Tests that the container's IHttpConnection sends requests and reports results and failures,
 * against a local TestServer. The server answers every request with 200 and a JSON echo of the
 * path, and for /login also sets a session cookie. Each test builds its own container from
 * DataTestHost, resolves the connection and checks the status, body, cookies or the ErrorType of
 * the HttpConnectionException thrown. One failure test uses a connection checker that reports
 * offline and a url on a port from TestServer.FreePort; the other registers a native client
 * factory whose every send fails.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Connection.Native;
using Bellalin.Mobile.Components.Http.Models;
using Midlife.Tests.Services;
using Xunit;

namespace Midlife.Tests.Data
{
    public class HttpConnectionTests : IDisposable
    {
        /// <summary>
        /// The body is built from the path, so a GET of BaseUrl + "content" gives
        /// {"path":"/content"}, which the first test compares exactly.
        /// </summary>
        private readonly TestServer _server = new TestServer((request, response) =>
        {
            if (request.Url.AbsolutePath == "/login")
            {
                // Only /login sets this cookie; the cookie test expects to read "abc123" back
                // under the name session.
                response.AppendHeader("Set-Cookie", "session=abc123; Path=/");
            }

            return (200, "{\"path\":\"" + request.Url.AbsolutePath + "\"}");
        });

        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own server,
        /// released here.
        /// </summary>
        public void Dispose() => _server.Dispose();

        [Fact]
        public async Task RequestIsSentToTheServerAndItsResponseReturned()
        {
            var container = DataTestHost.CreateContainer(DataTestHost.NewDatabasePath());
            var connection = container.Resolve<IHttpConnection>();

            var response = await connection.ExecuteRequestAsync(new HttpRequestMessage(HttpMethod.Get, _server.BaseUrl + "content"), CancellationToken.None);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("{\"path\":\"/content\"}", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task CookiesTheServerSetsComeBackInTheRequestsContainer()
        {
            var container = DataTestHost.CreateContainer(DataTestHost.NewDatabasePath());
            var connection = container.Resolve<IHttpConnection>();
            // The test then looks up the server's Set-Cookie value in response.Cookies for the
            // server's url.
            var cookies = new CookieContainer();

            var response = await connection.ExecuteRequestAsync(
                new HttpRequestMessageWithCookies(new HttpRequestMessage(HttpMethod.Get, _server.BaseUrl + "login"), cookies), CancellationToken.None);

            Assert.Equal(HttpStatusCode.OK, response.ResponseMessage.StatusCode);
            Assert.Equal("abc123", response.Cookies.GetCookies(new Uri(_server.BaseUrl))["session"]?.Value);
        }

        [Fact]
        public async Task FailureWhileOfflineIsReportedAsNoNetworkConnection()
        {
            // With the checker reporting offline, a failed send must come back as
            // NoNetworkConnection and not as some other error type.
            var connectionChecker = new TestConnectionChecker { IsConnected = false };
            var container = DataTestHost.CreateContainer(DataTestHost.NewDatabasePath(), connectionChecker);
            var connection = container.Resolve<IHttpConnection>();
            var closedPortUrl = $"http://127.0.0.1:{TestServer.FreePort()}/content";

            var exception = await Assert.ThrowsAsync<HttpConnectionException>(() =>
                connection.ExecuteRequestAsync(new HttpRequestMessage(HttpMethod.Get, closedPortUrl), CancellationToken.None));

            Assert.Equal(HttpConnectionErrorType.NoNetworkConnection, exception.ErrorType);
        }

        [Fact]
        public async Task ConnectionErrorFromTheClientKeepsItsErrorType()
        {
            var container = DataTestHost.CreateContainer(DataTestHost.NewDatabasePath());
            // Registered before the connection is resolved; the SecurityFailure type it carries
            // must reach the caller unchanged.
            container.RegisterInstance<INativeHttpClientFactory>(new FailingClientFactory(
                new HttpConnectionException(HttpConnectionErrorType.SecurityFailure, "certificate rejected", null)));
            var connection = container.Resolve<IHttpConnection>();

            var exception = await Assert.ThrowsAsync<HttpConnectionException>(() =>
                connection.ExecuteRequestAsync(new HttpRequestMessage(HttpMethod.Get, _server.BaseUrl + "content"), CancellationToken.None));

            Assert.Equal(HttpConnectionErrorType.SecurityFailure, exception.ErrorType);
        }

        /// <summary>
        /// A native client whose send fails with the given error.
        /// </summary>
        private sealed class FailingClientFactory : HttpMessageHandler, INativeHttpClientFactory
        {
            private readonly Exception _error;

            public FailingClientFactory(Exception error) => _error = error;

            /// <summary>
            /// disposeHandler is false, so disposing the returned HttpClient leaves this handler
            /// usable; the cookie overload ignores its arguments.
            /// </summary>
            public HttpClient CreateNativeHttpClient() => new HttpClient(this, false);

            public HttpClient CreateNativeHttpClient(CookieContainer cookieContainer, INativeCookieHandler nativeCookieHandler) => CreateNativeHttpClient();

            /// <summary>
            /// The stored exception comes back as a faulted task rather than being thrown directly.
            /// </summary>
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
                Task.FromException<HttpResponseMessage>(_error);
        }
    }
}
