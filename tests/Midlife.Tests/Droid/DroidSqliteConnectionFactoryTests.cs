/*
 * Checks that the Android SQLite connection factory places the database named in
 * DatabaseConfiguration in the app's files directory. It also checks that a connection from the
 * factory can create a table, insert a row and read that row back.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Components.Data.Sqlite.Connection;
using Xunit;
using SqliteModule = Bellalin.Mobile.Components.Data.Sqlite.Droid.Injection.Module.Module;

namespace Midlife.Tests.Droid
{
    public class DroidSqliteConnectionFactoryTests
    {
        /// <summary>
        /// A row type with one property, enough for CreateTable to map a table.
        /// </summary>
        public class Note
        {
            public string Text { get; set; }
        }

        [Fact]
        public async Task TheDatabaseIsASqliteFileInTheAppsFilesDirectory()
        {
            DroidTestHost.StartAndroid();
            var container = DroidTestHost.CreateContainer(new SqliteModule());
            // The configuration must be registered before the factory is resolved so that the
            // factory gets the file name.
            container.RegisterInstance(new DatabaseConfiguration { DatabaseFileName = "midlife.db3" });
            var factory = container.Resolve<INativeSqliteConnectionFactory>();

            var connection = factory.CreateNativeSqliteConnection();
            await connection.CreateTable<Note>();
            await connection.Insert(new Note { Text = "hello" });

            // The database file exists once the insert has gone through the connection.
            Assert.True(factory.DoesDatabaseExist());
            Assert.Equal(Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, "midlife.db3"),
                         factory.GetConnectionString("midlife.db3"));
            Assert.Equal("hello", (await connection.Table<Note>()).Single().Text);
        }
    }
}
