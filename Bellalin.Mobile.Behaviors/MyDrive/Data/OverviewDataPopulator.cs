/*
 * Recomputes the overview driving assessment and stores it. A cancellation token source built from
 * the server API's default timeout supplies the token for the composer, and the composed result is
 * then written through the synchronous repository.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Models.MyDrive;
using Bellalin.Mobile.Repositories;


namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    /// <inheritdoc />
    public class OverviewDataPopulator : IOverviewDataPopulator
    {
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IDrivingAssessmentDataComposer _drivingAssessmentDataComposer;
        private readonly ISynchronousBasicRepository<OverviewDrivingJourneyAssessment> _drivingAssessmentRepository;
        private readonly ServerConfiguration _serverConfig;

        public OverviewDataPopulator(IDrivingAssessmentDataComposer drivingAssessmentDataComposer,
            ISynchronousBasicRepository<OverviewDrivingJourneyAssessment> drivingAssessmentRepository,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider, ServerConfiguration serverConfig)
        {
            _drivingAssessmentRepository = drivingAssessmentRepository;
            _drivingAssessmentDataComposer = drivingAssessmentDataComposer;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serverConfig = serverConfig;
        }

        /// <inheritdoc />
        public async Task PopulateOverviewData()
        {
            var tokenSource =
                _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds);
            // An exception from the composer propagates to the caller, so Update is never reached.
            var drivingAssessment = await _drivingAssessmentDataComposer.GetDrivingAssessment(tokenSource.Token);
            // Update is synchronous and runs only after the await completes, so the stored
            // assessment changes only once composition has succeeded.
            _drivingAssessmentRepository.Update(drivingAssessment);
        }
    }
}
