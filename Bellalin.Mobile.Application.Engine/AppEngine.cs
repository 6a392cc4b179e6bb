using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Application.Engine
{
    /// <summary>
    /// The running app's engine: it owns the filled container and runs the registered start-up
    /// processes. One instance exists per process, available through EngineInstance.
    /// </summary>
    public class AppEngine
    {
        private static readonly object LockObject = new object();
        private readonly List<IAppEngineStartUpProcess> _startedProcesses = new List<IAppEngineStartUpProcess>();

        private AppEngine(IAppContainer appContainer)
        {
            AppContainer = appContainer;
        }

        /// <summary>
        /// Null until Create has run.
        /// </summary>
        public static AppEngine EngineInstance { get; private set; }

        private IAppContainer AppContainer { get; }

        /// <summary>
        /// Creates the engine over the given container; later calls return the first engine.
        /// </summary>
        public static AppEngine Create(IAppContainer appContainer)
        {
            Throw.IfNull(appContainer, nameof(appContainer));

            lock (LockObject)
            {
                if (EngineInstance == null)
                {
                    EngineInstance = new AppEngine(appContainer);
                }
            }

            return EngineInstance;
        }

        public static void Destroy() => EngineInstance = null;

        /// <summary>
        /// Runs every registered start-up process, High priority first. Blocking processes finish
        /// before the next one starts; the returned task completes when the awaitable ones have;
        /// asynchronous ones are only started. A failing process is logged and wrapped in an
        /// AppEngineException.
        /// </summary>
        public Task Start()
        {
            var processes = AppContainer.CanResolve<IAppEngineStartUpProcess>()
                ? AppContainer.ResolveAll<IAppEngineStartUpProcess>().OrderBy(p => p.Priority).ToList()
                : new List<IAppEngineStartUpProcess>();

            var awaited = new List<Task>();
            foreach (var process in processes)
            {
                _startedProcesses.Add(process);
                switch (process.Type)
                {
                    case AppEngineStartUpProcessType.Blocking:
                        RunProcess(process).GetAwaiter().GetResult();
                        break;
                    case AppEngineStartUpProcessType.Awaitable:
                        awaited.Add(RunProcess(process));
                        break;
                    default:
                        RunProcess(process).ContinueWith(t => Logger.Log($"{process.GetType().Name} failed", t.Exception),
                            TaskContinuationOptions.OnlyOnFaulted);
                        break;
                }
            }

            return Task.WhenAll(awaited);
        }

        public void LogCurrentState()
        {
            foreach (var process in _startedProcesses)
            {
                process.LogCurrentState();
            }
        }

        private async Task RunProcess(IAppEngineStartUpProcess process)
        {
            try
            {
                await process.Run(AppContainer);
            }
            catch (System.Exception e)
            {
                Logger.Log($"Start-up process {process.GetType().Name} failed", e);
                throw new AppEngineException($"Start-up process {process.GetType().Name} failed.", e);
            }
        }
    }
}
