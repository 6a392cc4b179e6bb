/*
 * Immutable holder for the validation status that ValidateBankAccountDetailsResponseMapper derives
 * from a response status code. The status is set once in the constructor and is read-only
 * afterwards.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1203:ConstantsMustAppearBeforeFields", Justification = "Reviewed. Suppression is OK here.")]
    [ExcludeFromCodeCoverage]
    public sealed class ValidateBankAccountDetailsResult
    {
        public BankAccountValidationStatus BankAccountValidationStatus { get; }

        public ValidateBankAccountDetailsResult(BankAccountValidationStatus bankAccountValidationStatus)
        {
            BankAccountValidationStatus = bankAccountValidationStatus;
        }
    }
}
