/*
 * Populates overview data asynchronously, with no arguments and no returned result.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public interface IOverviewDataPopulator
    {
        Task PopulateOverviewData();
    }
}
