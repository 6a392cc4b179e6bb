/*
 * Builds a ScoreSummary for a DateRange asynchronously; the CancellationToken has no default, so
 * callers must pass one.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public interface IScoreSummaryDataComposer
    {
         Task<ScoreSummary> GetScoreSummary(DateRange dateRange, CancellationToken cancellationToken);
    }
}
