using System.Collections.Generic;

namespace Bellalin.Mobile.Components.Data.Sqlite.Connection
{
    /// <summary>
    /// SQL operations used by database migrations.
    /// </summary>
    public interface ISqlMigrationOperations
    {
        bool TryUpdateTableSchema<TModel>(ISqlConnection connection, out IList<TModel> tableContents) where TModel : class, new();
    }
}
