/*
 * Holds the exchange identifier exactly as the data exchange endpoint returns it, before
 * DataExchangeResponseMapper strips its hyphens.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.DataExchange.CreateExchange
{
    [ExcludeFromCodeCoverage]
    public sealed class DataExchangeResponse
    {
        #region Public Properties

        [DataMember]
        public string ExchangeId { get; set; }

        #endregion
    }
}
