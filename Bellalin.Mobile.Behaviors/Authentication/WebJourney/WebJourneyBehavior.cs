/*
 * Interprets a web journey. GetJourneyStatus maps a page URL to a JourneyStatus by substring
 * matching against known exit markers. GetCustomerJourneyResult turns the JSON a page returns into
 * a CustomerJourneyResult, filling a CustomerResponse through ParseUsernames and then choosing the
 * status through ParseResponseStatus, GetResponseDataStatus and IsAllCustomerDataPresent. Besides
 * the connection checker, which only backs HasNetworkConnectivity, the class keeps no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Connectivity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Behaviors.Authentication.WebJourney
{
    public class WebJourneyBehavior : IWebJourneyBehavior
    {
        /// <summary>
        /// Keys are URL fragments, not whole URLs; any URL containing one of them maps to that
        /// key's status.
        /// </summary>
        private static readonly IDictionary<string, JourneyStatus> ExitStatusDictionary = new Dictionary<string, JourneyStatus>
        {
            { "#exit", JourneyStatus.ExitNavigation },
            { "Error500", JourneyStatus.InternalServerError },
            { "Error404", JourneyStatus.PageNotFound },
            { "Error401", JourneyStatus.NotAuthenticated },
            { "Error403", JourneyStatus.PermissionDenied },
            { "Error503", JourneyStatus.ServiceFailure },
            { "MyAccount/login", JourneyStatus.InvalidUrl },
        };

        /// <summary>
        /// JSON property names are looked up by exact, case-sensitive match, so "Response" must be
        /// capitalised in the reply.
        /// </summary>
        private const string JsonKeyCustomerResponseUsername = "username";
        private const string JsonKeyCustomerResponseUsernames = "usernames";
        private const string JsonKeyCustomerResponsePassword = "password";
        private const string JsonKeyCustomerResponsePin = "pin";
        private const string JsonKeyCustomerResponseError = "error";
        private const string JsonKeyCustomerResponse = "Response";

        private readonly IConnectionChecker _connectionChecker;

        public bool HasNetworkConnectivity => _connectionChecker.IsConnected;

        public WebJourneyBehavior(IConnectionChecker connectionChecker)
        {
            _connectionChecker = connectionChecker;
        }

        public JourneyStatus GetJourneyStatus(string url)
        {
            Throw.IfNullOrEmpty(url, nameof(url));

            // With no matching fragment the status stays Ok. For example, a URL ending in
            // /Error404 contains the key Error404 and yields PageNotFound.
            var journeyStatus = JourneyStatus.Ok;
            var result = ExitStatusDictionary.Keys.FirstOrDefault(url.Contains);
            if (!string.IsNullOrEmpty(result))
            {
                // The key came from the dictionary's own Keys, so this lookup always finds it and
                // replaces the Ok default.
                ExitStatusDictionary.TryGetValue(result, out journeyStatus);
            }

            return journeyStatus;
        }

        public CustomerJourneyResult GetCustomerJourneyResult(string responseJson)
        {
            var customerJourneyResult = new CustomerJourneyResult();

            try
            {
                // Malformed JSON makes JObject.Parse throw JsonReaderException, caught below; the
                // result then has Status Error and a null Response.
                var json = JObject.Parse(responseJson);

                // Value<string> returns null for a missing property, so any of these fields may be
                // null.
                var response = new CustomerResponse
                {
                    Usernames = ParseUsernames(json),
                    Password = json.Value<string>(JsonKeyCustomerResponsePassword),
                    Pin = json.Value<string>(JsonKeyCustomerResponsePin),
                    ErrorMessage = json.Value<string>(JsonKeyCustomerResponseError),
                    Response = json.Value<string>(JsonKeyCustomerResponse)
                };

                customerJourneyResult.Response = response;
                customerJourneyResult.Status = ParseResponseStatus(response);
            }
            catch (JsonReaderException jex)
            {
                Logger.Log("Unable to parse customer web journey JSON", jex);
                customerJourneyResult.Status = CustomerResponseStatus.Error;
            }

            return customerJourneyResult;
        }

        private static IList<string> ParseUsernames(JObject json)
        {
            var usernames = new List<string>();

            var username = json.Value<string>(JsonKeyCustomerResponseUsername);
            if (username != null)
            {
                usernames.Add(username);
            }
            else
            {
                // The usernames array is read only when no single username is present. For
                // example, {"usernames":["a","b"]} gives two entries, while a lone username
                // property gives one.
                var usernamesArr = json.Value<JArray>(JsonKeyCustomerResponseUsernames);
                if (usernamesArr != null)
                {
                    usernames.AddRange(usernamesArr.ToObject<List<string>>());
                }
            }

            return usernames;
        }

        private static CustomerResponseStatus ParseResponseStatus(CustomerResponse response)
        {
            return response.ErrorMessage == null ? GetResponseDataStatus(response) : CustomerResponseStatus.Ok;
        }

        private static CustomerResponseStatus GetResponseDataStatus(CustomerResponse response)
        {
            // Complete credentials are checked first, so a reply with a username, password, pin
            // and Response text is UserDataPresent.
            if (IsAllCustomerDataPresent(response))
            {
                return CustomerResponseStatus.UserDataPresent;
            }

            // With incomplete credentials, a non-empty Response gives EmailSent; otherwise the
            // result is UserDataMissing, as for a reply with only a password.
            return response.Response.IsNotNullOrEmpty() ? CustomerResponseStatus.EmailSent : CustomerResponseStatus.UserDataMissing;
        }

        private static bool IsAllCustomerDataPresent(CustomerResponse response)
        {
            // Exactly one username is required, so a reply listing two usernames counts as
            // incomplete even with a password and pin.
            return response.Usernames?.Count == 1 && response.Password.IsNotNullOrEmpty() && response.Pin.IsNotNullOrEmpty();
        }
    }
}
