using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Injection.Container;

namespace Bellalin.Mobile.Application.Engine
{
    /// <summary>
    /// Work that the app engine runs once at start, in order of Priority; Type says whether the
    /// start waits for it.
    /// </summary>
    public interface IAppEngineStartUpProcess
    {
        AppEngineStartUpProcessPriority Priority { get; }

        AppEngineStartUpProcessType Type { get; }

        Task Run(IAppContainer appContainer);

        void LogCurrentState();
    }
}
