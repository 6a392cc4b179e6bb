using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Customer.AccountDeletion
{
    /// <summary>
    /// Sends the customer's request to delete their account.
    /// </summary>
    public interface IAccountDeletionService
    {
        Task<ServiceResult> RequestAccountDeletion(string firstName, string lastName, string contactNumber, string emailAddress, string customerAvailability, CancellationToken cancellationToken);
    }
}
