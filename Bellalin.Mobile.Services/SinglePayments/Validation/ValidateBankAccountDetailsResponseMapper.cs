/*
 * Turns a bank-account validation HTTP response into a ServiceResult that wraps a validation
 * status taken from the status code alone; the body is never read. OK maps to Valid. NotFound and
 * BadRequest map to Invalid. Every other code maps to Unknown. Every status, error codes included,
 * is wrapped through the value constructor of ServiceResult.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    [SuppressMessage("Microsoft.Portability", "CA1416:This call site is reachable on all platforms. 'HttpStatusCode.ServiceUnavailable' is unsupported", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("Microsoft.Portability", "CA1416:This call site is reachable on all platforms. 'HttpStatusCode.ServiceUnavailable' is unsupported", Justification = "Reviewed. Suppression is OK here.")]
    public class ValidateBankAccountDetailsResponseMapper : IRestServiceResponseMapper<HttpResponseMessage, ValidateBankAccountDetailsResult>
    {
        public ServiceResult<ValidateBankAccountDetailsResult> Map(HttpResponseMessage response)
        {
            // A null response throws; otherwise only StatusCode is used.
            Throw.IfNull(response, nameof(response));
            return new ServiceResult<ValidateBankAccountDetailsResult>(new ValidateBankAccountDetailsResult(MapBankValidationStatus(response.StatusCode)));
        }

        private static BankAccountValidationStatus MapBankValidationStatus(HttpStatusCode statusCode)
        {
            Throw.IfNull(statusCode, nameof(statusCode));
            switch (statusCode)
            {
                case HttpStatusCode.OK:
                    return BankAccountValidationStatus.Valid;
                case HttpStatusCode.NotFound:
                case HttpStatusCode.BadRequest:
                    return BankAccountValidationStatus.Invalid;
                // InternalServerError shares the default branch, so for example both 500 and 503
                // give Unknown.
                case HttpStatusCode.InternalServerError:
                default:
                    return BankAccountValidationStatus.Unknown;
            }
        }
    }
}
