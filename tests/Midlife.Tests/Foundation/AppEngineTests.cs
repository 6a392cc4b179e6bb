/*
 * Checks the start-up order and failure handling of the app engine, using processes that append
 * their names to a shared log when they run. CreateEngine destroys any engine left from an earlier
 * test, registers each process under its own name and creates the engine from that container. Each
 * test destroys the engine again at its end. The assertions compare the order of names in the log.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Container.Autofac;
using Xunit;

namespace Midlife.Tests.Foundation
{
    /// <summary>
    /// The engine is created and destroyed through statics, so tests sharing it must not run in
    /// parallel; the shared collection keeps them in sequence.
    /// </summary>
    [Collection("App")]
    public class AppEngineTests
    {
        /// <summary>
        /// Reports itself as Blocking, which the failure test needs, because only a blocking
        /// process's failure is expected to surface from Start.
        /// </summary>
        private sealed class RecordingProcess : IAppEngineStartUpProcess
        {
            private readonly List<string> _log;
            private readonly string _name;
            private readonly bool _fails;

            public RecordingProcess(List<string> log, string name, AppEngineStartUpProcessPriority priority, bool fails = false)
            {
                _log = log;
                _name = name;
                Priority = priority;
                _fails = fails;
            }

            public AppEngineStartUpProcessPriority Priority { get; }

            public AppEngineStartUpProcessType Type => AppEngineStartUpProcessType.Blocking;

            public Task Run(IAppContainer appContainer)
            {
                _log.Add(_name);
                // The name is logged before the throw, so a failing process still appears in the
                // log; the exception leaves Run directly instead of as a faulted task.
                return _fails ? throw new InvalidOperationException(_name + " failed") : Task.CompletedTask;
            }

            public void LogCurrentState()
            {
            }
        }

        /// <summary>
        /// Destroy comes first because Create works on a static engine, and any earlier engine must
        /// be gone before the new one is built.
        /// </summary>
        private static AppEngine CreateEngine(params IAppEngineStartUpProcess[] processes)
        {
            AppEngine.Destroy();
            var container = new AutofacAppContainer();
            for (var index = 0; index < processes.Length; index++)
            {
                // Each instance gets a name from its index, e.g. process0 and process1 for two
                // processes, so both registrations exist side by side.
                container.RegisterInstance(processes[index], "process" + index);
            }

            return AppEngine.Create(container);
        }

        [Fact]
        public async Task StartRunsHighPriorityProcessesFirst()
        {
            var log = new List<string>();
            // Low is registered first, so an expected log of high then low shows that the engine
            // orders processes by priority, not by registration.
            var engine = CreateEngine(
                new RecordingProcess(log, "low", AppEngineStartUpProcessPriority.Low),
                new RecordingProcess(log, "high", AppEngineStartUpProcessPriority.High));

            await engine.Start();

            Assert.Equal(new[] { "high", "low" }, log);
            AppEngine.Destroy();
        }

        [Fact]
        public void FailingBlockingProcessStopsTheStartWithAppEngineException()
        {
            var log = new List<string>();
            var engine = CreateEngine(
                new RecordingProcess(log, "broken", AppEngineStartUpProcessPriority.High, fails: true),
                new RecordingProcess(log, "later", AppEngineStartUpProcessPriority.Low));

            // A blocking process runs before Start returns, so its failure is thrown by Start itself.
            Action start = () => engine.Start();
            // Start is called without await inside the action, so the AppEngineException must be
            // thrown by Start itself, with the process's InvalidOperationException as its inner
            // exception.
            var exception = Assert.Throws<AppEngineException>(start);

            Assert.IsType<InvalidOperationException>(exception.InnerException);
            // Only broken is logged, so the low-priority process never runs after the
            // high-priority one fails.
            Assert.Equal(new[] { "broken" }, log);
            AppEngine.Destroy();
        }
    }
}
