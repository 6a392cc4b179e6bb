/*
 * Runs the Journey repository and the schema migration check against a real SQLite file. xUnit
 * makes a new instance for each test, so every test gets its own temporary database path. Dispose
 * resets the connection and then deletes that file. Each test builds its container through
 * CreateContainer, which also records it so Dispose can reach the connection.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Data.Sqlite.Connection;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Repositories.MyDrive;
using Xunit;

namespace Midlife.Tests.Data
{
    public class RepositoryTests : IDisposable
    {
        private readonly string _databasePath = DataTestHost.NewDatabasePath();
        private IAppContainer _container;

        private IAppContainer CreateContainer() => _container = DataTestHost.CreateContainer(_databasePath);

        public void Dispose()
        {
            // Tests that never built a container skip the reset. The connection is reset before
            // the delete so that no open handle remains on the file.
            _container?.Resolve<ISqlite>().ResetConnection();
            if (File.Exists(_databasePath))
            {
                File.Delete(_databasePath);
            }
        }

        /// <summary>
        /// The end is 30 minutes after the start, matching the Duration.
        /// </summary>
        private static Journey NewJourney(string id, DateTime start) => new Journey
        {
            Id = id,
            StartDate = start,
            EndDate = start.AddMinutes(30),
            Distance = 12.5,
            Duration = TimeSpan.FromMinutes(30),
            OverallScore = 80
        };

        [Fact]
        public async Task JourneyIsStoredInTheDatabaseFileReadBackAndDeleted()
        {
            var container = CreateContainer();
            var repository = container.Resolve<IRepository<Journey>>();

            Assert.True(await repository.Update(NewJourney("j1", new DateTime(2024, 3, 1, 8, 0, 0))));
            // The database file exists once the first write has happened.
            Assert.True(File.Exists(_databasePath));

            var stored = await repository.GetAll<Journey>();
            var journey = Assert.Single(stored);
            Assert.Equal("j1", journey.Id);
            Assert.Equal(12.5, journey.Distance);
            Assert.Equal(TimeSpan.FromMinutes(30), journey.Duration);

            Assert.True(await repository.Remove(journey));
            Assert.Empty(await repository.GetAll<Journey>());
        }

        [Fact]
        public async Task UpdatingAStoredJourneyReplacesItRatherThanAddingAnother()
        {
            var container = CreateContainer();
            var repository = container.Resolve<IRepository<Journey>>();
            var journey = NewJourney("j1", new DateTime(2024, 3, 1, 8, 0, 0));
            // Updating with the same Id replaces the stored row, so only one row remains.
            await repository.Update(journey);

            journey.OverallScore = 95;
            Assert.True(await repository.Update(journey));

            Assert.Equal(95, Assert.Single(await repository.GetAll<Journey>()).OverallScore);
        }

        [Fact]
        public async Task JourneysAreQueriedByTheDateRangeTheyLieWithin()
        {
            var container = CreateContainer();
            var repository = container.Resolve<IRepository<Journey>>();
            var queryFactory = container.Resolve<IJourneyQueryFactory>();
            await repository.Update(NewJourney("march", new DateTime(2024, 3, 10, 8, 0, 0)));
            await repository.Update(NewJourney("april", new DateTime(2024, 4, 10, 8, 0, 0)));

            // The range covers one month, so only the journey starting inside it is returned.
            var march = new DateRange(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            var found = await repository.Get(queryFactory.GetJourneysByDate(march));

            Assert.Equal(new[] { "march" }, found.Select(j => j.Id));
        }

        [Fact]
        public async Task MigrationRunsOnceForASchemaVersion()
        {
            var container = CreateContainer();
            var sqlite = container.Resolve<ISqlite>();
            var runs = 0;
            // The migration gets the current schema version and returns whether it succeeded.
            Func<ISqlConnection, int, bool> migration = (connection, currentVersion) =>
            {
                runs++;
                connection.Execute("CREATE TABLE Legacy (Id INTEGER)");
                return true;
            };

            Assert.True(await sqlite.Inspect(1, migration));
            // Inspecting the same version again does not run the migration and returns false.
            Assert.False(await sqlite.Inspect(1, migration));

            Assert.Equal(1, runs);
            Assert.True(await sqlite.CheckTableExists("Legacy"));
        }

        [Fact]
        public async Task FailedMigrationLeavesTheVersionSoItRunsAgain()
        {
            var container = CreateContainer();
            var sqlite = container.Resolve<ISqlite>();

            // A migration that returns false makes Inspect return false, and version 2 is not
            // recorded.
            Assert.False(await sqlite.Inspect(2, (connection, currentVersion) => false));

            var ranAgainFrom = -1;
            Assert.True(await sqlite.Inspect(2, (connection, currentVersion) => { ranAgainFrom = currentVersion; return true; }));
            // The rerun sees version 0 as current, so the failed attempt left the version
            // unchanged.
            Assert.Equal(0, ranAgainFrom);
        }
    }
}
