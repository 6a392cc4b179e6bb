/*
 * Quote section of the version 1 payload, serialised as "reference" and left out entirely when
 * null.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.DataExchange.Models.v1
{
    [ExcludeFromCodeCoverage]
    public sealed class Quote
    {
        #region Properties

        [JsonProperty("reference", NullValueHandling = NullValueHandling.Ignore)]
        public string Reference { get; set; }

        #endregion
    }
}
