/*
 * Populates MyDrive data asynchronously and reports the outcome as a bool.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public interface IMyDriveDataBehavior
    {
        Task<bool> PopulateMyDriveData();
    }
}
