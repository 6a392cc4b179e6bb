/*
 * Populates journey data asynchronously, with no arguments and no returned value.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public interface IJourneyDataPopulator
    {
        Task PopulateJourneyData();
    }
}
