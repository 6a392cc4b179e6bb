/*
 * Contracts for commands that work through ICommand and can also be awaited, each exposing an
 * analytics name and context and a way to change its execution mode. The generic form takes a
 * typed parameter.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Bellalin.Mobile.Application.Support.Async.Command
{
    public interface IAsyncCommand : ICommand
    {
        string AnalyticsName { get; }

        IDictionary<string, object> AnalyticsContext { get; }

        Task ExecuteAsync(object parameter = null);

        void ResetExecution(AsyncCommandExecution execution);
    }

    public interface IAsyncCommand<T> : ICommand
    {
        string AnalyticsName { get; }

        IDictionary<string, object> AnalyticsContext { get; }

        Task ExecuteAsync(T parameter);

        void ResetExecution(AsyncCommandExecution execution);
    }
}
