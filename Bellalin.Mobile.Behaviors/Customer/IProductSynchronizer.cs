/*
 * Syncs products within a timeout in seconds, yielding SyncPoliciesResult, and can abort.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Customer
{
    public interface IProductSynchronizer
    {
        Task<SyncPoliciesResult> SyncProducts(int timeoutSeconds);

        Task AbortSync();
    }
}
