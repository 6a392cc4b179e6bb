using System;

namespace Bellalin.Mobile.Components.SignalR.Standalone
{
    /// <summary>
    /// Answers one hub command in stand-alone builds.
    /// </summary>
    public interface ICommandProcessor<T>
    {
        bool CanProcess(string commandId);

        string CommandId();

        bool Process(Action<object> action, T response, params object[] args);
    }
}
