/*
 * Turns fast-track registration details into a ready-to-send HTTP POST. The three string inputs
 * are checked first. The server's base URL and the configured registration path are then joined
 * into one URI, and the details are serialized to JSON as the body. The server configuration given
 * at construction supplies both URL parts for every call.
 */
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Resource;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Authentication.Registration.Models;

namespace Bellalin.Mobile.Services.Authentication.Registration
{
    public class FastTrackRegistrationRequestBuilder : IFastTrackRegistrationRequestBuilder
    {
        private readonly ServerConfiguration _serverConfig;

        public FastTrackRegistrationRequestBuilder(ServerConfiguration serverConfig)
        {
            _serverConfig = serverConfig;
        }

        public HttpRequestMessage BuildRequest(string code,
                                               string email,
                                               string password,
                                               DateTime birthDate,
                                               bool marketingOptOut)
        {
            // Only the string inputs are guarded; birthDate and marketingOptOut are passed through
            // as given.
            Throw.IfNullOrEmpty(code, nameof(code));
            Throw.IfNullOrEmpty(email, nameof(email));
            Throw.IfNullOrEmpty(password, nameof(password));

            // When the two parts cannot be joined into a valid URI, the builder throws instead of
            // returning a request, and the message shows the raw concatenation of both parts.
            if (!UriConcatenator.TryCreateUri(_serverConfig.BaseUrl, _serverConfig.Api.FastTrackRegistrationPath, out var uri))
            {
                throw new RequestBuilderException($"Url {_serverConfig.BaseUrl}{_serverConfig.Api.FastTrackRegistrationPath} is not valid.");
            }

            var request = new FastTrackRegistrationRequest(code, email, password, birthDate, marketingOptOut);
            // Newtonsoft serializes the request model with default settings, and that JSON string
            // becomes the whole body.
            var serializedReqest = JsonConvert.SerializeObject(request);

            // The body is sent as UTF-8 text with media type application/json.
            var httpRequestMessage = new HttpRequestMessage(new HttpMethod("POST"), uri)
            {
                Content = new StringContent(serializedReqest, Encoding.UTF8, "application/json")
            };

            return httpRequestMessage;
        }
    }
}
