/*
 * Makes sure a score summary exists for the week that began on the previous Monday.
 * PopulateInsightsData reads the customer's current UTC time and filters every stored summary by a
 * range from that Monday up to now. When TrySingle fails on the filtered list, it asks the
 * composer for a summary over the seven-day week, under a token limited by the API timeout, and
 * saves the result with Update. When TrySingle succeeds, nothing is fetched or written.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Repositories.MyDrive;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    /// <inheritdoc />
    public class InsightsDataPopulator : IInsightsDataPopulator
    {
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly IScoreSummaryDataComposer _scoreSummaryDataComposer;
        private readonly IScoreSummaryQueryFactory _scoreSummaryQueryFactory;
        private readonly IRepository<ScoreSummary> _scoreSummaryRepository;
        /// <summary>
        /// Only the API default timeout is read from this configuration, to bound the composer
        /// call.
        /// </summary>
        private readonly ServerConfiguration _serverConfig;

        public InsightsDataPopulator(IScoreSummaryDataComposer scoreSummaryDataComposer, IBasicRepository<Customer> customerRepository,
            IRepository<ScoreSummary> scoreSummaryRepository, IScoreSummaryQueryFactory scoreSummaryQueryFactory,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider, ServerConfiguration serverConfig)
        {
            _scoreSummaryDataComposer = scoreSummaryDataComposer;
            _customerRepository = customerRepository;
            _scoreSummaryRepository = scoreSummaryRepository;
            _scoreSummaryQueryFactory = scoreSummaryQueryFactory;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfig;
        }

        /// <inheritdoc />
        public async Task PopulateInsightsData()
        {
            // The customer record supplies CurrentUtcDateTime, which is the clock for every date
            // this method computes.
            var customer = await _customerRepository.Get<Customer>();

            var currentDate = customer.CurrentUtcDateTime;

            //get the monday that starts the previous week
            var startDay = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day)
                .AddDays(-(((int)currentDate.DayOfWeek + 6) % 7) - 7);

            // The week start moves back to Monday, then seven more days. On a Wednesday, DayOfWeek
            // is 3 and (3+6)%7 is 2, so the start is 9 days earlier. On a Sunday it is 6+7 = 13
            // days earlier. The factory's expression is compiled and run in memory over all stored
            // summaries.
            var scoreSummariesForThisWeek = (await _scoreSummaryRepository.GetAll<ScoreSummary>())
                .Where(_scoreSummaryQueryFactory.GetScoreSummariesByDate(new DateRange(startDay, customer.CurrentUtcDateTime))
                    .Compile()).ToList();

            //If no single score summary is stored since the start day then calculate it for the whole week from the start day
            if (!scoreSummariesForThisWeek.TrySingle(out var summary))
            {
                // The range covers 7 days, ending one second before the next Monday.
                var endDay = startDay.Add(new TimeSpan(6, 23, 59, 59));

                // This range ends with the previous week, while the lookup range above runs on to
                // now.
                var filterDateRange = new DateRange(startDay, endDay);

                // Uses the configured API timeout, so a slow server call is cancelled instead of
                // waiting indefinitely.
                var scoreSummaryCancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(
                    _serverConfig.Api.DefaultTimeoutSeconds);

                var scoreSummary =
                    await _scoreSummaryDataComposer.GetScoreSummary(filterDateRange,
                        scoreSummaryCancellationTokenSource.Token);

                // Stores the composed summary through Update.
                await _scoreSummaryRepository.Update(scoreSummary);
            }
        }
    }
}
