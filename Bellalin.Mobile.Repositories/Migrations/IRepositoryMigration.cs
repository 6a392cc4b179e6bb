using System.Threading.Tasks;

namespace Bellalin.Mobile.Repositories.Migrations
{
    /// <summary>
    /// A migration of stored data, run once at start-up by <see cref="RepositoryMigrationsStartUpProcess"/>.
    /// </summary>
    public interface IRepositoryMigration
    {
        Task Migrate();
    }
}
