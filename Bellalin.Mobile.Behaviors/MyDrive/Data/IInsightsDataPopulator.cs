/*
 * Populates insights data asynchronously, taking no input and returning no value.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public interface IInsightsDataPopulator
    {
        Task PopulateInsightsData();
    }
}
