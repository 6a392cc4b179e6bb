/*
 * Policy section of the version 2 payload; its Id is serialised as "id" and omitted when null.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.DataExchange.Models.v2
{
    [ExcludeFromCodeCoverage]
    public sealed class Policy
    {
        #region Properties

        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        #endregion
    }
}
