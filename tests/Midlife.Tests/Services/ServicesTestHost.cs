using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Cookies;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.Models;
using Midlife.Tests.Data;

namespace Midlife.Tests.Services
{
    /// <summary>
    /// A server on 127.0.0.1 that answers each request with what the test asks for (its status,
    /// its json body, and any headers the test sets on the response) and records the requests it
    /// received; or with the same bytes of a content type (an image) for every request.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpListenerRequest, HttpListenerResponse, (int Status, string Body)> _answer;
        private readonly byte[] _bytes;
        private readonly string _contentType = "application/json";
        private readonly SemaphoreSlim _received = new SemaphoreSlim(0);

        public ConcurrentQueue<string> Requests { get; } = new ConcurrentQueue<string>();

        public string BaseUrl { get; }

        public TestServer(Func<HttpListenerRequest, (int Status, string Body)> answer)
            : this((request, response) => answer(request))
        {
        }

        public TestServer(Func<HttpListenerRequest, HttpListenerResponse, (int Status, string Body)> answer)
        {
            _answer = answer;
            BaseUrl = $"http://127.0.0.1:{FreePort()}/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            Task.Run(ServeAsync);
        }

        public TestServer(byte[] bytes, string contentType)
            : this(request => (200, null))
        {
            _bytes = bytes;
            _contentType = contentType;
        }

        public Task<bool> WaitForRequestAsync(TimeSpan timeout) => _received.WaitAsync(timeout);

        /// <summary>A loopback port nothing listens on.</summary>
        public static int FreePort()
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

                Requests.Enqueue($"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath}");
                var (status, body) = _answer(context.Request, context.Response);
                context.Response.StatusCode = status;
                context.Response.ContentType = _contentType;
                var bytes = _bytes ?? Encoding.UTF8.GetBytes(body ?? string.Empty);
                context.Response.ContentLength64 = bytes.Length;
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                context.Response.Close();
                _received.Release();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }

    /// <summary>
    /// Fills a container as the app's setup does, through the data tests' host (every module of
    /// the core assembly, with the pieces the Android part gives on a phone), and adds the
    /// configuration that the app loads from its settings file.
    /// </summary>
    public static class ServicesTestHost
    {
        public static ServerConfiguration ServerConfiguration(string baseUrl, int retryCount = 0)
        {
            var configuration = new ServerConfiguration { BaseUrl = baseUrl, ContentBaseUrl = baseUrl };
            configuration.Api.ContentRetrievalPath = "content";
            configuration.Api.RecordLoginPath = "record-login";
            configuration.Api.DefaultTimeoutSeconds = 10;
            configuration.Api.DefaultRetryCount = retryCount;
            configuration.Api.ExponentialRetryInitialMilliseconds = 10;
            configuration.Api.ExponentialRetryMaxMilliseconds = 20;
            return configuration;
        }

        public static IAppContainer CreateContainer(ServerConfiguration serverConfiguration)
        {
            var container = DataTestHost.CreateContainer(DataTestHost.NewDatabasePath());
            container.RegisterInstance(serverConfiguration);
            container.RegisterInstance<IResourceLoader>(new DataFolderResourceLoader(Path.Combine(Path.GetTempPath(), "midlife-services-" + Guid.NewGuid())));
            RegisterPlatformStandIns(container);
            return container;
        }

        /// <summary>What the Android part registers for the services: cookies, device, app and key-value storage.</summary>
        public static void RegisterPlatformStandIns(IAppContainer container)
        {
            container.LazyRegisterInstance<ICookieStore, TestCookieStore>();
            container.RegisterInstance<IDeviceInfo>(new TestDeviceInfo());
            container.RegisterInstance<IAppInfo>(new TestAppInfo());
            container.RegisterInstance<IKeyValueStore>(new MemoryKeyValueStore());
        }
    }

    /// <summary>The platform's cookie store, without a browser to clear.</summary>
    public sealed class TestCookieStore : InMemoryCookieStore
    {
        public TestCookieStore(INativeCookieHandler nativeCookieHandler) : base(nativeCookieHandler)
        {
        }

        protected override void ClearNativeBrowserCookies()
        {
        }
    }

    /// <summary>The phone, as the Android part describes it.</summary>
    public sealed class TestDeviceInfo : IDeviceInfo
    {
        public string DeviceManufacturer => "Test";
        public string DeviceModel => "Test";
        public string DeviceName => "Test";
        public Platform Platform => Platform.Android;
        public bool IsSimulator => true;
        public BatteryStatus BatteryStatus => default;
        public DeviceIdiom DeviceIdiom => default;
        public string OsVersion => "14.0";
        public int OsMajorVersion => 14;
        public int OsMinorVersion => 0;
        public string TrustedDeviceId => "test-device";
    }

    /// <summary>The installed app, as the Android part describes it.</summary>
    public sealed class TestAppInfo : IAppInfo
    {
        public string AppVersion => "1.0.0";
        public string AppId => "midlife.tests";
        public string AppName => "Midlife";
    }
}
