/*
 * Drives the content retrieval service against a local TestServer and checks successful mapping,
 * server errors and validation failures. Each test starts its own server, builds a container
 * through ServicesTestHost pointed at the server's base URL, and resolves the service from it. The
 * server records each request as method and path, and the tests assert on those records as well as
 * on the result.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Services.Content;
using Bellalin.Mobile.Services.Http.Errors;
using Midlife.Core.Behaviors.Content;
using Xunit;

namespace Midlife.Tests.Services
{
    public class ContentRetrievalServiceTests
    {
        // The description the app's content behaviour asks for.
        private static readonly ContentDescription AppContent =
            new ContentDescription("content", "midlife-app", "v1", "Messaging/public/api/v1/content/en-GB");

        /// <summary>
        /// The expected full path, built from the description's parts and the configured content
        /// path "content".
        /// </summary>
        private const string AppContentPath = "/content/Messaging/public/api/v1/content/en-GB/midlife-app/content/v1";

        [Fact]
        public async Task RetrievesContentFromTheServerAndMapsItToTheTypeAskedFor()
        {
            // Any path other than AppContentPath gets a 404, so a success shows that the service
            // built exactly this path; using disposes the server at the end of the test.
            using var server = new TestServer(request => request.Url.AbsolutePath == AppContentPath
                ? (200, "{\"Content\":{\"intro\":{\"title\":\"Your mid-life MOT\"}}}")
                : (404, string.Empty));
            var service = ServicesTestHost.CreateContainer(ServicesTestHost.ServerConfiguration(server.BaseUrl))
                .Resolve<IContentRetrievalService>();

            // The recorded GET shows that this call fetched from the server even though it asks
            // for ContentLocation.Internal.
            var result = await service.RetrieveContentAsync<MidlifeContentResponse>(AppContent, ContentLocation.Internal, CancellationToken.None);

            Assert.Null(result.Error);
            // The json under Content is mapped onto the response type asked for, and exactly one
            // request is made.
            Assert.Equal("Your mid-life MOT", result.ResultData.Content.Intro.Title);
            Assert.Equal(new[] { "GET " + AppContentPath }, server.Requests.ToArray());
        }

        [Fact]
        public async Task AServerErrorComesBackAsAServiceErrorAndNotAsContent()
        {
            using var server = new TestServer(request => (500, "{}"));
            var service = ServicesTestHost.CreateContainer(ServicesTestHost.ServerConfiguration(server.BaseUrl))
                .Resolve<IContentRetrievalService>();

            var result = await service.RetrieveContentAsync<MidlifeContentResponse>(AppContent, ContentLocation.Remote, CancellationToken.None);

            // A 500 comes back as InvalidServerResponseServiceError carrying the status code, with
            // ResultData left null.
            var error = Assert.IsType<InvalidServerResponseServiceError>(result.Error);
            Assert.Equal(HttpStatusCode.InternalServerError, error.HttpStatusCode);
            Assert.Null(result.ResultData);
        }

        [Fact]
        public async Task ContentThatFailsValidationIsAnInvalidContentErrorAndIsNotFetchedAgain()
        {
            using var server = new TestServer(request => (200, "{\"Content\":{\"Insights\":[]}}"));
            // A retry count of 2 would allow further requests, so the single recorded request
            // shows that invalid content is not fetched again.
            var container = ServicesTestHost.CreateContainer(ServicesTestHost.ServerConfiguration(server.BaseUrl, retryCount: 2));
            var service = container.Resolve<IContentRetrievalService>();
            // The validator for InsightsContent comes from the container, and content with an
            // empty Insights array is expected to fail it.
            var validator = container.Resolve<IContentValidator<InsightsContent>>();

            var result = await service.RetrieveContentAsync(new ContentDescription("insights", "mydrive", "v1", "en-GB"),
                ContentLocation.Server, validator, CancellationToken.None);

            Assert.IsType<InvalidContentServiceError>(result.Error);
            Assert.Single(server.Requests);
        }
    }
}
