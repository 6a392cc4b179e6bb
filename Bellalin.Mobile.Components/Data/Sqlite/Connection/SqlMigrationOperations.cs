/*
 * Rebuilds a table to match its current model. Rows are read into memory, the table is dropped and
 * recreated, and the saved rows are inserted back, all on the connection passed in.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Components.Data.Sqlite.Connection
{
    /// <summary>
    /// Handles all SQL operations related to database migration.
    /// </summary>
    public class SqlMigrationOperations : ISqlMigrationOperations
    {
        public bool TryUpdateTableSchema<TModel>(ISqlConnection connection, out IList<TModel> tableContents) where TModel : class, new()
        {
            // Assigned before the try so the out value is set on every path; after a failure it
            // may still hold the rows read.
            tableContents = new List<TModel>();

            try
            {
                IList<TModel> tempTableContents = connection.Table<TModel>();
                if (tempTableContents != null)
                {
                    tableContents.TryAddRange(tempTableContents);
                }

                // The dropped name is the type name, so a model class Account drops table Account.
                connection.Execute("DROP TABLE IF EXISTS " + typeof(TModel).Name);
                connection.CreateTable<TModel>();

                if(tableContents.IsNotNullOrEmpty()) 
                {
                    connection.InsertAll(tableContents);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false rather than thrown.
                Logger.Log("Updating table schema for " + typeof(TModel).Name + " failed: " + ex.Message, ex);
                return false;
            }
        }
    }
}
