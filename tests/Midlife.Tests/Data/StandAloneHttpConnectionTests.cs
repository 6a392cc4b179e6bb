/*
 * Checks that a container built for the stand-alone build answers an HTTP request with the
 * response written in a JSON file in a data folder. The test points the resource loader at a new
 * temporary folder, writes the response file there, resolves the connection, sends a POST and
 * compares the status and body.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Resource.Loader;
using Xunit;

namespace Midlife.Tests.Data
{
    public class StandAloneHttpConnectionTests
    {
        [Fact]
        public async Task StandAloneBuildAnswersARequestWithItsSimulatedResponse()
        {
            var folder = Path.Combine(Path.GetTempPath(), "midlife-simulated-" + Guid.NewGuid());
            var container = DataTestHost.CreateContainer(DataTestHost.NewDatabasePath(), isStandAloneBuild: true);
            // Registering this loader before the connection is resolved is what lets the
            // connection read its response from this folder.
            container.RegisterInstance<IResourceLoader>(new DataFolderResourceLoader(folder));
            // The file holds status 201, a content type and the body as an escaped JSON string;
            // 201 is the Created status asserted below.
            File.WriteAllText(Path.Combine(folder, "DeviceRegistration.json"),
                "{\"StatusCode\":201,\"ContentType\":\"application/json\",\"Content\":\"{\\\"registered\\\":true}\"}");
            var connection = container.Resolve<IHttpConnection>();

            var response = await connection.ExecuteRequestAsync(
                new HttpRequestMessage(HttpMethod.Post, "https://127.0.0.1/mobileaccess/RegisterDevice"), CancellationToken.None);

            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            Assert.Equal("{\"registered\":true}", await response.Content.ReadAsStringAsync());
        }
    }
}
