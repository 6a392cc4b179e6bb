/*
 * Validates bank account details for a policy asynchronously and returns one of three outcomes.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public enum SinglePaymentBankAccountValidationResult
    {
        /// <summary>
        /// Valid is the zero value, so an unassigned field of this type reads as Valid; Error is a
        /// separate outcome from Invalid.
        /// </summary>
        Valid,
        Invalid,
        Error,
    }
    
    public interface ISinglePaymentBankAccountValidationBehavior
    {
        Task<SinglePaymentBankAccountValidationResult> ValidateBankAccountDetails(
            string securePolicyNumber, string accountNumber, string sortCode);
    }
}
