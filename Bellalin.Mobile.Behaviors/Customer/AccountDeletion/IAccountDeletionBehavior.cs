/*
 * Requests account deletion with a contact number and customer availability text, returning a
 * non-generic Result.
 */
using Bellalin.Mobile.Models.Results;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer.AccountDeletion
{
    public interface IAccountDeletionBehavior
    {
        Task<Result> RequestAccountDeletion(string contactNumber, string customerAvailability);
    }
}
