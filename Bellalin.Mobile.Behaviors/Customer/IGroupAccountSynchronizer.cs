/*
 * Syncs group accounts within a timeout in seconds, yielding a bool, and can abort.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer
{
    public interface IGroupAccountSynchronizer
    {
        Task<bool> SyncGroupAccounts(int timeoutSeconds);

        Task AbortSync();
    }
}
