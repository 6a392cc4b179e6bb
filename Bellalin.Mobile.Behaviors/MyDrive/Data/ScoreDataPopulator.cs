/*
 * Refreshes the stored score summary for a rolling window that ends at the customer's current UTC
 * time. PopulateScoreData builds the window from the stored customer and the MyDrive
 * configuration. It then asks the composer for a summary over that window, using a token sized
 * from the API default timeout, and writes the result to the synchronous summary repository.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Application.Support.Threading;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    public class ScoreDataPopulator : IScoreDataPopulator
    {
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly MyDriveConfiguration _myDriveConfiguration;
        private readonly IScoreSummaryDataComposer _scoreSummaryDataComposer;
        private readonly ISynchronousBasicRepository<ScoreSummary> _scoreSummaryRepository;
        private readonly ServerConfiguration _serverConfig;

        public ScoreDataPopulator(IScoreSummaryDataComposer scoreSummaryDataComposer,
                                  IBasicRepository<Customer> customerRepository,
                                  ISynchronousBasicRepository<ScoreSummary> scoreSummaryRepository,
                                  ICancellationTokenSourceProvider cancellationTokenSourceProvider,
                                  ServerConfiguration serverConfig,
                                  MyDriveConfiguration myDriveConfiguration)
        {
            _scoreSummaryDataComposer = scoreSummaryDataComposer;
            _customerRepository = customerRepository;
            _scoreSummaryRepository = scoreSummaryRepository;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfig;
            _myDriveConfiguration = myDriveConfiguration;
        }

        public async Task PopulateScoreData()
        {
            // The token source is sized from the API default timeout and its token goes to the
            // composer, which passes it to each data component call.
            var tokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);
            var filter = await GetScoreFilterRange();
            var newSummary = await _scoreSummaryDataComposer.GetScoreSummary(filter, tokenSource.Token);
            // The composer's summary replaces the stored one through Update; nothing here merges
            // it with the previous summary.
            _scoreSummaryRepository.Update(newSummary);
        }

        private async Task<DateRange> GetScoreFilterRange()
        {
            Customer customer = await _customerRepository.Get<Customer>();
            // The window spans OverallScoreDays whole days. With a value of 30, StartDate is
            // exactly 30 days before CurrentUtcDateTime and EndDate is CurrentUtcDateTime itself.
            var startDate = customer.CurrentUtcDateTime.Subtract(new System.TimeSpan(_myDriveConfiguration.OverallScoreDays, 0, 0, 0));

            return new DateRange(startDate, customer.CurrentUtcDateTime);
        }
    }
}
