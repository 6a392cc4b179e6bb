/*
 * Builds a ScoreSummary for a date range from three sources in turn. The MyDrive data component
 * supplies the scoring average and then the driving summary, and the journey repository supplies
 * journeys filtered to the same range. Scores, distance and trip count come from the component,
 * while the total duration is summed from the journeys.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Repositories.MyDrive;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public class ScoreSummaryDataComposer : IScoreSummaryDataComposer
    {
        private readonly IJourneyQueryFactory _journeyQueryFactory;
        private readonly IRepository<Journey> _journeyRepository;
        private readonly IMyDriveDataComponent _myDriveDataComponent;

        public ScoreSummaryDataComposer(IMyDriveDataComponent myDriveDataComponent,
                                        IRepository<Journey> journeyRepository,
                                        IJourneyQueryFactory journeyQueryFactory)
        {
            _myDriveDataComponent = myDriveDataComponent;
            _journeyRepository = journeyRepository;
            _journeyQueryFactory = journeyQueryFactory;
        }

        public async Task<ScoreSummary> GetScoreSummary(DateRange dateRange, CancellationToken cancellationToken)
        {
            var scoreSummary = new ScoreSummary
            {
                StartDate = dateRange.StartDate,
                EndDate = dateRange.EndDate
            };

            MyDriveScoringAverage scoringAverage = await _myDriveDataComponent.GetScoringAverage(cancellationToken, dateRange);
            // Each score cast drops any fractional part instead of rounding, so an average of 87.9
            // is stored as 87.
            scoreSummary.OverallScore = (int)scoringAverage.AverageScore;
            scoreSummary.AccelerationScore = (int)scoringAverage.TripScoringAverage.ComponentScore.Acceleration;
            scoreSummary.BrakingScore = (int)scoringAverage.TripScoringAverage.ComponentScore.Braking;
            scoreSummary.CorneringScore = (int)scoringAverage.TripScoringAverage.ComponentScore.Cornering;
            scoreSummary.DistractedDrivingScore = (int)scoringAverage.TripScoringAverage.ComponentScore.DistractedDriving;
            scoreSummary.SpeedingScore = (int)scoringAverage.TripScoringAverage.ComponentScore.Speeding;

            // Distance and trip count are taken straight from the component's summary, not from
            // the journeys counted below.
            MyDriveDrivingSummaryDeprecated drivingSummary = await _myDriveDataComponent.GetDrivingSummaryDeprecated(cancellationToken, dateRange);
            scoreSummary.Distance = drivingSummary.DistanceDriven;
            scoreSummary.NumberOfTrips = drivingSummary.NumberOfTrips;
            // All journeys are loaded, then filtered in memory with the factory's date expression
            // compiled to a delegate.
            var journeyRepo = await _journeyRepository.GetAll<Journey>();
            var journeys = journeyRepo.Where(_journeyQueryFactory.GetJourneysByDate(dateRange).Compile()).ToList();
            // With no journeys in range, the summary is returned with Duration left at its default
            // value.
            if (journeys.IsNullOrEmpty())
            {
                return scoreSummary;
            }

            // Durations are summed as ticks and rebuilt into a TimeSpan: journeys of 10 and 25
            // minutes give 35 minutes.
            scoreSummary.Duration = new System.TimeSpan(journeys.Sum(j => j.Duration.Ticks));
            return scoreSummary;
        }
    }
}
