using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Data.Secure;
using Bellalin.Mobile.Components.Data.Sqlite.Connection;

namespace Bellalin.Mobile.Components.Data
{
    /// <summary>
    /// Hands the data store its collaborators when it first needs them.
    /// </summary>
    public interface IDataStoreDependencyProvider
    {
        INativeSqliteConnectionFactory GetConnectionFactory();

        ISecureStorage GetSecureStorage();

        ICryptoRandomGenerator GetCryptoRandomGenerator();
    }
}
