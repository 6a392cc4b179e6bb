/*
 * Wraps a deserialized MotorMtaQuote unchanged as the Quote of a new MotorMtaQuoteResult inside a
 * ServiceResult, after Throw.IfNull rejects a null response, so no result carries a null quote.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Motor.Models;

namespace Bellalin.Mobile.Services.Motor.Quote
{
    public class MotorMtaQuoteResponseMapper : IRestServiceResponseMapper<MotorMtaQuote, MotorMtaQuoteResult>
    {
        public ServiceResult<MotorMtaQuoteResult> Map(MotorMtaQuote response)
        {
            Throw.IfNull(response, "response");


            return new ServiceResult<MotorMtaQuoteResult>(
                new MotorMtaQuoteResult()
                {
                    Quote = response
                });
        }
    }
}
