using Bellalin.Mobile.Services.DataExchange.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.DataExchange.CreateExchange
{
    /// <summary>
    /// Posts a hand-off payload to the data-exchange endpoint and returns the exchange id.
    /// </summary>
    public interface IDataExchangeService
    {
        Task<ServiceResult<DataExchangeResult>> CreateDataExchange(DataExchangeSchema toExchange, CancellationToken token);

        Task<ServiceResult<DataExchangeResult>> CreateDataExchange(string schemaName, string schemaVersion, string payload, CancellationToken token);
    }
}
