/*
 * Runs a full MyDrive data sync and reports success as a bool instead of throwing. When data sync
 * is enabled, journeys, scores and insights are populated in that order, each awaited before the
 * next. The overview is populated afterwards whether or not sync is enabled.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public class MyDriveDataBehavior : IMyDriveDataBehavior
    {
        private readonly IInsightsDataPopulator _insightsDataPopulator;
        private readonly IJourneyDataPopulator _journeyDataPopulator;
        private readonly IOverviewDataPopulator _overviewDataPopulator;
        private readonly IScoreDataPopulator _scoreDataPopulator;
        private readonly MyDriveConfiguration _myDriveConfiguration;

        public MyDriveDataBehavior(IInsightsDataPopulator insightsDataPopulator, IJourneyDataPopulator journeyDataPopulator,
            IOverviewDataPopulator overviewDataPopulator, IScoreDataPopulator scoreDataPopulator, 
            MyDriveConfiguration myDriveConfiguration)
        {
            _insightsDataPopulator = insightsDataPopulator;
            _journeyDataPopulator = journeyDataPopulator;
            _overviewDataPopulator = overviewDataPopulator;
            _scoreDataPopulator = scoreDataPopulator;
            _myDriveConfiguration = myDriveConfiguration;
        }

        public async Task<bool> PopulateMyDriveData()
        {
            // Stays true unless a step throws.
            var populateResult = true;
            try
            {
                if (_myDriveConfiguration.DataSyncEnabled)
                {
                    await _journeyDataPopulator.PopulateJourneyData();
                    await _scoreDataPopulator.PopulateScoreData();
                    await _insightsDataPopulator.PopulateInsightsData();
                }

                await _overviewDataPopulator.PopulateOverviewData();
            }
            catch (Exception ex)
            {
                // An exception from any step skips the steps that remain, is logged, and makes the
                // result false. Steps that already finished are not undone.
                Logger.Log("Error encountered during MyDrive data sync", ex);
                populateResult = false;
            }

            return populateResult;
        }
    }
}
