/*
 * Fetches DrivingInsights asynchronously, wrapped in Result, with no input arguments.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Models.Results;

namespace Bellalin.Mobile.Behaviors.MyDrive
{
    public interface IMyDriveInsightsContentBehavior
    {
        Task<Result<DrivingInsights>> GetInsights();
    }
}
