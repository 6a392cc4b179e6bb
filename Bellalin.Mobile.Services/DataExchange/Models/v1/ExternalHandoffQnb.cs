/*
 * Version 1 payload for the schema "externalhandoffqnb". Each property is dropped from the JSON
 * when null, so setting only SourceCode gives a body that holds just "sourceCode".
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.DataExchange.Models.v1
{
    [ExcludeFromCodeCoverage]
    public sealed class ExternalHandoffQnb : DataExchangeSchema
    {
        #region Public Properties

        public override string SchemaName => "externalhandoffqnb";

        public override string SchemaVersion => "v1";

        [JsonProperty("customer", NullValueHandling = NullValueHandling.Ignore)]
        public Customer Customer { get; set; }

        [JsonProperty("quote", NullValueHandling = NullValueHandling.Ignore)]
        public Quote Quote { get; set; }

        [JsonProperty("sourceCode", NullValueHandling = NullValueHandling.Ignore)]
        public string SourceCode { get; set; }

        #endregion
    }
}
