namespace Bellalin.Mobile.Behaviors.MyDrive.Journeys
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Application.Support.Configuration.Models;
    using Models.MyDrive;
    using Repositories;
    using Repositories.Models;

    /// <summary>
    /// MyDrive trips behavior
    /// </summary>
    public class MyDriveJourneyBehavior : IMyDriveJourneyBehavior
    {
        private readonly MyDriveConfiguration _myDriveConfiguration;

        private readonly IJourneyTestDataProvider _journeyTestDataProvider;

        private readonly IRepository<Journey> _journeyRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="MyDriveJourneyBehavior"/> class.
        /// </summary>
        /// <param name="myDriveConfiguration">The my drive configuration.</param>
        /// <param name="journeyTestDataProvider">The trip test data provider.</param>
        /// <param name="journeyRepository">The journey repository.</param>
        public MyDriveJourneyBehavior(
            MyDriveConfiguration myDriveConfiguration,
            IJourneyTestDataProvider journeyTestDataProvider,
            IRepository<Journey> journeyRepository)
        {
            _myDriveConfiguration = myDriveConfiguration;
            _journeyTestDataProvider = journeyTestDataProvider;
            _journeyRepository = journeyRepository;
        }

        /// <inheritdoc />
        public Task<IList<Journey>> GetJourneys()
        {
            // When data sync is off, test data is returned and the repository is never read.
            return _myDriveConfiguration.DataSyncEnabled
                ? _journeyRepository.GetAll<Journey>()
                : Task.FromResult(_journeyTestDataProvider.GetTestData());
        }
    }
}
