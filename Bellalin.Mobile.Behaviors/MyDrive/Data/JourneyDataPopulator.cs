/*
 * Fetches MyDrive trips newer than the most recently stored journey and saves each one as a
 * Journey. PopulateJourneyData first reads the customer's current UTC time and the stored journeys
 * to build a date range. It then requests trips for that range with a token built from the server
 * API default timeout. Finally it maps every returned trip and writes it through the journey
 * repository.
 */
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Components.MyDrive;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    public class JourneyDataPopulator : IJourneyDataPopulator
    {
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IRepository<Journey> _journeyRepository;
        private readonly IMyDriveDataComponent _myDriveDataComponent;
        private readonly ServerConfiguration _serverConfig;

        public JourneyDataPopulator(IMyDriveDataComponent myDriveDataComponent, IRepository<Journey> journeyRepository,
            IBasicRepository<Customer> customerRepository, ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            ServerConfiguration serverConfig)
        {
            _myDriveDataComponent = myDriveDataComponent;
            _journeyRepository = journeyRepository;
            _customerRepository = customerRepository;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfig;
        }

        /// <summary>
        ///     Populates the journey data with latest trips.
        /// </summary>
        public async Task PopulateJourneyData()
        {
            // The source is created from the API's default timeout in seconds, and its token is
            // passed to the trip request.
            var tokenSource =
                _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);
            var myDriveTrips = await _myDriveDataComponent.GetTrips(tokenSource.Token, await GetJourneyFilterRange());

            await StoreJourneys(myDriveTrips);
        }

        /// <summary>
        ///     Gets the journey filter date time range.
        /// </summary>
        /// <returns>The date range to be used to filter the latest journeys.</returns>
        private async Task<DateRange> GetJourneyFilterRange()
        {
            var customer = await _customerRepository.Get<Customer>();

            var journeys = await _journeyRepository.GetAll<Journey>();
            // The newest stored journey is the one with the latest EndDate, and an empty store
            // yields null.
            var latestJourney = journeys.OrderByDescending(j => j.EndDate).FirstOrDefault();

            // When nothing is stored yet, the range starts at DateTime.MinValue, so the whole trip
            // history up to now is requested.
            if (latestJourney is null)
            {
                return new DateRange(System.DateTime.MinValue, customer.CurrentUtcDateTime);
            }

            // Otherwise only trips from the last stored journey's end up to the customer's current
            // UTC time are requested.
            return new DateRange(latestJourney.EndDate, customer.CurrentUtcDateTime);
        }

        /// <summary>
        ///     Stores the journeys.
        /// </summary>
        /// <param name="myDriveTrips">The my drive trips.</param>
        private async Task StoreJourneys(System.Collections.Generic.IEnumerable<MyDriveTrip> myDriveTrips)
        {
            foreach (var myDriveTrip in myDriveTrips)
            {
                // The int casts truncate Duration and Score, so a 125.9-second trip becomes 125
                // seconds and a score of 87.6 becomes 87.
                var journey = new Journey
                {
                    Id = myDriveTrip.Id,
                    Distance = myDriveTrip.Distance,
                    Duration = System.TimeSpan.FromSeconds((int) myDriveTrip.Duration),
                    EndDate = myDriveTrip.DateEnded,
                    OverallScore = (int) myDriveTrip.Score,
                    StartDate = myDriveTrip.DateStarted
                };

                // Each journey is written in turn and awaited before the next, and its Id is taken
                // from the trip.
                await _journeyRepository.Update(journey);
            }
        }
    }
}
