/*
 * Each test starts the full app against a local HTTP server that answers with the test content
 * document, publishes AppStartedEvent and then polls the MidlifeContent repository until its
 * retrieval state reaches the expected value. The server is created before the host, but the base
 * URL is pointed at it only after Start, once the configuration exists, and before the event that
 * triggers the fetch. The first test checks the request path and the parsed quiz and checklist
 * fields. The second makes the server fail and checks that content stored earlier survives, marked
 * Unavailable.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;
using Midlife.Tests.Services;
using Xunit;

namespace Midlife.Tests.App
{
    [Collection(AppCollection.Name)]
    public class ContentTests
    {
        [Fact]
        public async Task OnAppStartTheContentDocumentIsFetchedIntoMidlifeContent()
        {
            using var server = ContentDocumentServer();
            var host = AppTestHost.Start();
            // Must come after Start, which registers ServerConfiguration, and before the start
            // event, so the fetch goes to the local server.
            host.Resolve<ServerConfiguration>().BaseUrl = server.BaseUrl;

            host.Resolve<IEventBusPublisher>().PublishEvent(new AppStartedEvent());
            // The fetch runs after the event, not inside PublishEvent, so the result has to be
            // polled for.
            var content = await WaitForContent(host.Resolve<IBasicRepository<MidlifeContent>>());

            // Server.Requests records each request as "METHOD path", so this checks the exact path
            // the app asked for.
            Assert.Contains("GET /content/Messaging/public/api/v1/content/en-GB/midlife-app/content/v1", server.Requests);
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
            using var server = ContentDocumentServer(HttpStatusCode.InternalServerError);
            var host = AppTestHost.Start();
            var serverConfiguration = host.Resolve<ServerConfiguration>();
            serverConfiguration.BaseUrl = server.BaseUrl;
            // No retries, so the single failing request is all the server sees before the outcome
            // is written.
            serverConfiguration.Api.DefaultRetryCount = 0;
            // Stores the document as Available first, so a later Unavailable state can only come
            // from the failed fetch.
            await host.StoreContentDocument();

            host.Resolve<IEventBusPublisher>().PublishEvent(new AppStartedEvent());
            var content = await WaitForContent(host.Resolve<IBasicRepository<MidlifeContent>>(), MidlifeContentRetrievalState.Unavailable);

            Assert.NotEmpty(server.Requests);
            // Both sections are still there, so the stored content was kept rather than cleared.
            Assert.Equal(2, content.Quiz.Sections.Count);
        }

        private static async Task<MidlifeContent> WaitForContent(IBasicRepository<MidlifeContent> repository,
            MidlifeContentRetrievalState state = MidlifeContentRetrievalState.Available)
        {
            // Polls every 50 ms for up to 15 seconds.
            var deadline = DateTime.UtcNow.AddSeconds(15);
            while (true)
            {
                var content = await repository.Get<MidlifeContent>();
                // When the deadline passes, the assert below fails and shows the state that was
                // actually reached.
                if (content.RetrievalState == state || DateTime.UtcNow > deadline)
                {
                    Assert.Equal(state, content.RetrievalState);
                    return content;
                }

                await Task.Delay(50);
            }
        }

        /// <summary>Serves the test content document (or fails with the given status), whatever path is asked.</summary>
        private static TestServer ContentDocumentServer(HttpStatusCode status = HttpStatusCode.OK)
        {
            var document = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, AppTestHost.ContentDocument));
            // The handler ignores the request and returns the document body even with an error
            // status.
            return new TestServer(request => ((int)status, document));
        }
    }
}
