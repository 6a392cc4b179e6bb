/*
 * Carries the exchange id handed back to callers, with its hyphens already removed by
 * DataExchangeResponseMapper.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.DataExchange.CreateExchange
{
    [ExcludeFromCodeCoverage]
    public sealed class DataExchangeResult
    {
        #region Public Properties

        public string ExchangeId { get; set; }

        #endregion
    }
}
