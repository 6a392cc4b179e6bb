/*
 * Syncs one sub-account by secure account number, returning its Product, or all sub-accounts as a
 * bool, each within a timeout in seconds.
 */
using Bellalin.Mobile.Models.Products;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer
{
    public interface ISubAccountSynchronizer
    {
        Task<Product> SyncSubAccount(string secureAccountNumber, int timeoutSeconds);

        Task<bool> SyncSubAccounts(int timeoutSeconds);

        Task AbortSync();
    }
}
