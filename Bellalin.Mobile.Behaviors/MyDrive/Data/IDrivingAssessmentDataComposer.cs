/*
 * Builds an OverviewDrivingJourneyAssessment asynchronously; the CancellationToken has no default,
 * so callers must pass one.
 */
using Bellalin.Mobile.Models.MyDrive;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public interface IDrivingAssessmentDataComposer
    {
        Task<OverviewDrivingJourneyAssessment> GetDrivingAssessment(CancellationToken cancellationToken);
    }
}
