/*
 * Base for payloads sent by DataExchangeService; each subclass names its schema and version, which
 * are marked JsonIgnore and feed only the request path.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.DataExchange.Models
{
    [ExcludeFromCodeCoverage]
    public abstract class DataExchangeSchema
    {
        #region Abstract Properties

        [JsonIgnore]
        public abstract string SchemaName { get; }

        [JsonIgnore]
        public abstract string SchemaVersion { get; }

        #endregion
    }
}
