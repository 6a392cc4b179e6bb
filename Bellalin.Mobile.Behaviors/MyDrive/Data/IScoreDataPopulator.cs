/*
 * Populates score data asynchronously; it takes no arguments and returns no value.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public interface IScoreDataPopulator
    {
        Task PopulateScoreData();
    }
}
