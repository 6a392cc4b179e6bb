/*
 * Maps the raw data exchange response to a DataExchangeResult, copying the exchange id with every
 * hyphen removed, and wraps it in a successful ServiceResult.
 */
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Services.DataExchange.CreateExchange
{
    public class DataExchangeResponseMapper : IRestServiceResponseMapper<DataExchangeResponse, DataExchangeResult>
    {
        #region Public Methods

        public ServiceResult<DataExchangeResult> Map(DataExchangeResponse response)
        {
            Throw.IfNull(response, nameof(response));

            // For example, an id of "ab-12-cd" becomes "ab12cd"; a null id stays null because of
            // the null-conditional call.
            var result = new DataExchangeResult
            {
                ExchangeId = response.ExchangeId?.Replace("-", string.Empty)
            };

            return new ServiceResult<DataExchangeResult>(result);
        }

        #endregion
    }
}
