/*
 * Customer section of the version 2 payload; it adds a username to the version 1 shape, and each
 * field is omitted from the JSON when null.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.DataExchange.Models.v2
{
    [ExcludeFromCodeCoverage]
    public sealed class Customer
    {
        #region Properties

        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("username", NullValueHandling = NullValueHandling.Ignore)]
        public string Username { get; set; }

        #endregion
    }
}
