using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Xunit;

namespace Midlife.Tests.Data
{
    public class HttpConnectionTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _baseUrl;

        public HttpConnectionTests()
        {
            _baseUrl = $"http://127.0.0.1:{FreePort()}/";
            _listener.Prefixes.Add(_baseUrl);
            _listener.Start();
            Task.Run(ServeAsync);
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private async Task ServeAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                if (context.Request.Url.AbsolutePath == "/login")
                {
                    context.Response.AppendHeader("Set-Cookie", "session=abc123; Path=/");
                }

                var body = Encoding.UTF8.GetBytes("{\"path\":\"" + context.Request.Url.AbsolutePath + "\"}");
                context.Response.StatusCode = 200;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                await context.Response.OutputStream.WriteAsync(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }

        [Fact]
        public async Task RequestIsSentToTheServerAndItsResponseReturned()
        {
            var container = DataTestHost.CreateContainer(DataTestHost.NewDatabasePath());
            var connection = container.Resolve<IHttpConnection>();

            var response = await connection.ExecuteRequestAsync(new HttpRequestMessage(HttpMethod.Get, _baseUrl + "content"), CancellationToken.None);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("{\"path\":\"/content\"}", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task CookiesTheServerSetsComeBackInTheRequestsContainer()
        {
            var container = DataTestHost.CreateContainer(DataTestHost.NewDatabasePath());
            var connection = container.Resolve<IHttpConnection>();
            var cookies = new CookieContainer();

            var response = await connection.ExecuteRequestAsync(
                new HttpRequestMessageWithCookies(new HttpRequestMessage(HttpMethod.Get, _baseUrl + "login"), cookies), CancellationToken.None);

            Assert.Equal(HttpStatusCode.OK, response.ResponseMessage.StatusCode);
            Assert.Equal("abc123", response.Cookies.GetCookies(new Uri(_baseUrl))["session"]?.Value);
        }

        [Fact]
        public async Task FailureWhileOfflineIsReportedAsNoNetworkConnection()
        {
            var connectionChecker = new TestConnectionChecker { IsConnected = false };
            var container = DataTestHost.CreateContainer(DataTestHost.NewDatabasePath(), connectionChecker);
            var connection = container.Resolve<IHttpConnection>();
            var closedPortUrl = $"http://127.0.0.1:{FreePort()}/content";

            var exception = await Assert.ThrowsAsync<HttpConnectionException>(() =>
                connection.ExecuteRequestAsync(new HttpRequestMessage(HttpMethod.Get, closedPortUrl), CancellationToken.None));

            Assert.Equal(HttpConnectionErrorType.NoNetworkConnection, exception.ErrorType);
        }
    }
}
