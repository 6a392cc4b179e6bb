using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;
using Xunit;

namespace Midlife.Tests.App
{
    [Collection(AppCollection.Name)]
    public class ContentTests
    {
        [Fact]
        public async Task OnAppStartTheContentDocumentIsFetchedIntoMidlifeContent()
        {
            using var server = new ContentDocumentServer(Path.Combine(AppContext.BaseDirectory, AppTestHost.ContentDocument));
            var host = AppTestHost.Start();
            host.Resolve<ServerConfiguration>().BaseUrl = server.Url;

            host.Resolve<IEventBusPublisher>().PublishEvent(new AppStartedEvent());
            var content = await WaitForContent(host.Resolve<IBasicRepository<MidlifeContent>>());

            Assert.Equal("/content/Messaging/public/api/v1/content/en-GB/midlife-app/content/v1", server.RequestedPath);
            Assert.Equal(new[] { "Wealth", "Work" }, content.Quiz.Sections.Select(s => s.SectionType));
            Assert.Equal(4, content.Quiz.Sections[1].Questions[0].Options.Single(o => o.Title == "Always").Score);
            Assert.Equal("quiz_card_start", content.Quiz.QuizCard.Actions.Single().ActionTag);
            Assert.Equal("Your scores", content.Quiz.Results.SectionScoreBreakdown.Title);
            var checklist = content.Checklists.Items.Single();
            Assert.Equal(new[] { "work-1", "work-2" }, checklist.Steps.Select(s => s.Id));
            Assert.Equal("https://www.example.org/courses", checklist.Steps[0].Actions.Single().Url);
            Assert.Equal("work_end_finish", checklist.End.FinishAction.ActionTag);
        }

        [Fact]
        public async Task WhenTheContentServerFailsTheStoredContentIsKeptAndMarkedUnavailable()
        {
            using var server = new ContentDocumentServer(Path.Combine(AppContext.BaseDirectory, AppTestHost.ContentDocument), HttpStatusCode.InternalServerError);
            var host = AppTestHost.Start();
            var serverConfiguration = host.Resolve<ServerConfiguration>();
            serverConfiguration.BaseUrl = server.Url;
            serverConfiguration.Api.DefaultRetryCount = 0;
            await host.StoreContentDocument();

            host.Resolve<IEventBusPublisher>().PublishEvent(new AppStartedEvent());
            var content = await WaitForContent(host.Resolve<IBasicRepository<MidlifeContent>>(), MidlifeContentRetrievalState.Unavailable);

            Assert.NotNull(server.RequestedPath);
            Assert.Equal(2, content.Quiz.Sections.Count);
        }

        private static async Task<MidlifeContent> WaitForContent(IBasicRepository<MidlifeContent> repository,
            MidlifeContentRetrievalState state = MidlifeContentRetrievalState.Available)
        {
            var deadline = DateTime.UtcNow.AddSeconds(15);
            while (true)
            {
                var content = await repository.Get<MidlifeContent>();
                if (content.RetrievalState == state || DateTime.UtcNow > deadline)
                {
                    Assert.Equal(state, content.RetrievalState);
                    return content;
                }

                await Task.Delay(50);
            }
        }

        /// <summary>Serves one content document (or fails with the given status) on a free loopback port, whatever path is asked.</summary>
        private sealed class ContentDocumentServer : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly byte[] _document;
            private readonly HttpStatusCode _status;

            public ContentDocumentServer(string documentPath, HttpStatusCode status = HttpStatusCode.OK)
            {
                _document = Encoding.UTF8.GetBytes(File.ReadAllText(documentPath));
                _status = status;
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = $"http://127.0.0.1:{port}/";
                _listener.Prefixes.Add(Url);
                _listener.Start();
                _ = Serve();
            }

            public string Url { get; }

            public string RequestedPath { get; private set; }

            public void Dispose() => _listener.Close();

            private async Task Serve()
            {
                try
                {
                    while (_listener.IsListening)
                    {
                        var context = await _listener.GetContextAsync();
                        RequestedPath = context.Request.Url.AbsolutePath;
                        context.Response.StatusCode = (int)_status;
                        context.Response.ContentType = "application/json";
                        context.Response.ContentLength64 = _document.Length;
                        await context.Response.OutputStream.WriteAsync(_document, 0, _document.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) when (!_listener.IsListening)
                {
                }
            }
        }
    }
}
