/*
 * Runs at start-up as a high priority blocking process that executes every IRepositoryMigration
 * the container can resolve, one after another. Each migration is waited on synchronously before
 * the next one starts. A migration that throws is logged and the loop continues, so one failure
 * does not stop the rest. The types of migrations that completed are kept so LogCurrentState can
 * report them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Repositories.Attributes;

namespace Bellalin.Mobile.Repositories.Migrations
{
    /// <summary>
    /// Package internal start up process to handle running repository migrations.
    /// </summary>
    [ExcludeFromIntegrationCoverage]
    public class RepositoryMigrationsStartUpProcess : IAppEngineStartUpProcess
    {
        /// <summary>
        /// Only migrations whose Migrate returned without throwing are added here. Failed ones
        /// appear in the log instead.
        /// </summary>
        private readonly IList<Type> _discoveredMigrations = new List<Type>();

        public AppEngineStartUpProcessPriority Priority => AppEngineStartUpProcessPriority.High;

        public AppEngineStartUpProcessType Type => AppEngineStartUpProcessType.Blocking;

        public Task Run(IAppContainer appContainer)
        {
            // If no migration is registered, the resolve is skipped and the method returns a
            // completed task straight away.
            if (appContainer.CanResolve<IRepositoryMigration>())
            {
                IList<IRepositoryMigration> discoveredMigrations = appContainer.ResolveAll<IRepositoryMigration>();

                foreach (IRepositoryMigration migration in discoveredMigrations)
                {
                    try
                    {
                        // Blocking here makes migrations run strictly in resolution order, and it
                        // means Run's returned task is already complete.
                        migration.Migrate().GetAwaiter().GetResult();
                        _discoveredMigrations.Add(migration.GetType());
                    }
                    catch (Exception exception)
                    {
                        Logger.Log($"Error running migration: {migration.GetType()}", exception);
                    }
                }
            }

            return Task.CompletedTask;
        }

        [ExcludeFromCodeCoverage]
        public void LogCurrentState()
        {
            // The output is a header line followed by one full type name for each successful
            // migration.
            var messages = new List<string> { "Discovered the following migrations" };
            messages.AddRange(_discoveredMigrations.Select(mgr => mgr.FullName).ToList());

            Logger.Log(messages.ToArray());
        }
    }
}
