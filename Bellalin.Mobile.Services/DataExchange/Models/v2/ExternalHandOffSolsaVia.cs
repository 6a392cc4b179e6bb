/*
 * Version 2 payload for the schema "externalhandoffsolsavia", carrying the version 2 customer and
 * policy sections. Either section is left out of the body when null, and the schema name and
 * version select the request path.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Services.DataExchange.Models.v2
{
    [ExcludeFromCodeCoverage]
    public sealed class ExternalHandOffSolsaVia : DataExchangeSchema
    {
        #region Public Properties

        public override string SchemaName => "externalhandoffsolsavia";

        public override string SchemaVersion => "v2";

        [JsonProperty("customer", NullValueHandling = NullValueHandling.Ignore)]
        public Customer Customer { get; set; }

        [JsonProperty("policy", NullValueHandling = NullValueHandling.Ignore)]
        public Policy Policy { get; set; }

        #endregion
    }
}
