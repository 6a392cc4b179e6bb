/*
 * Checks a bank account for a single pension payment against the server and reduces the answer to
 * Valid, Invalid or Error. Blank inputs, a failed call, or an unknown status all give Error, so
 * callers can tell a rejected account from a check that could not be done.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Services.SinglePayments.Validation;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public class SinglePaymentBankAccountValidationBehavior : ISinglePaymentBankAccountValidationBehavior
    {
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IValidateBankAccountDetailsService _validateBankAccountDetailsService;
        private readonly ServerConfiguration _serverConfiguration;

        public SinglePaymentBankAccountValidationBehavior(
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            IValidateBankAccountDetailsService validateBankAccountDetailsService,
            ServerConfiguration serverConfiguration)
        {
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _validateBankAccountDetailsService = validateBankAccountDetailsService;
            _serverConfiguration = serverConfiguration;
        }

        public async Task<SinglePaymentBankAccountValidationResult> ValidateBankAccountDetails(string securePolicyNumber, string accountNumber, string sortCode)
        {
            // Starts as Error, so every path that skips the call or gets no usable answer returns
            // Error.
            var result = SinglePaymentBankAccountValidationResult.Error;

            if (sortCode.IsNotNullOrWhitespace())
            {
                // Strips hyphens before the blank check: "12-34-56" becomes "123456", while "--"
                // becomes empty and so skips the call below.
                sortCode = sortCode.Replace("-", string.Empty);
            }

            // Each of the three values must be non-blank. Otherwise no request is sent and Error
            // is returned.
            if (securePolicyNumber.IsNotNullOrWhitespace() && accountNumber.IsNotNullOrWhitespace() && sortCode.IsNotNullOrWhitespace())
            {
                var request = new ValidateBankAccountDetailsRequest(accountNumber, sortCode);

                // The token source uses the default API timeout, not the payment timeout, and is
                // disposed only after the awaited call returns.
                using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfiguration.Api.DefaultTimeoutSeconds))
                {
                    var response = await _validateBankAccountDetailsService.ValidateBankAccountDetails(securePolicyNumber, request, cancellationTokenSource.Token);
                    // A response is only read when it has no error and has data; anything else
                    // leaves the result at Error.
                    if (response.Error == null && response.ResultData != null)
                    {
                        switch (response.ResultData.BankAccountValidationStatus)
                        {
                            case BankAccountValidationStatus.ValidationCompleted:
                                result = SinglePaymentBankAccountValidationResult.Valid;
                                break;
                            case BankAccountValidationStatus.NotValidated:
                                // NotValidated means the server checked the account and did not
                                // accept it, which is reported as Invalid rather than Error.
                                result = SinglePaymentBankAccountValidationResult.Invalid;
                                break;
                            case BankAccountValidationStatus.ValidationAttemptFailed:
                            // ValidationAttemptFailed and any status added later both fall through
                            // to Error.
                            default:
                                result = SinglePaymentBankAccountValidationResult.Error;
                                break;
                        }
                    }
                }
            }

            return result;
        }
    }
}
