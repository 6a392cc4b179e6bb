/*
 * Every read is asynchronous and cancellable; trips come as a list or singly by id, each
 * optionally with extra AdditionalTripData detail.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models.MyDrive;

namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// Reads the user's recorded trips and driving scores from the trip detection SDK.
    /// </summary>
    public interface IMyDriveDataComponent
    {
        Task<IList<MyDriveTrip>> GetTrips(CancellationToken cancellationToken, DateRange range = null, IList<AdditionalTripData> additionalData = null);

        Task<MyDriveTrip> GetTrip(string tripId, CancellationToken cancellationToken, IList<AdditionalTripData> additionalData = null);

        Task<MyDriveDrivingSummaryDeprecated> GetDrivingSummaryDeprecated(CancellationToken cancellationToken, DateRange range = null);

        /// <summary>
        /// Unlike GetDrivingSummaryDeprecated, the range here has no default and must always be
        /// passed.
        /// </summary>
        Task<MyDriveScoringAverage> GetScoringAverage(CancellationToken cancellationToken, DateRange range);
    }
}
