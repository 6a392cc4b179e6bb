/*
 * Base for stand-alone command processors; a processor claims a command only when the id matches
 * its own CommandId exactly, case included.
 */
using System;

namespace Bellalin.Mobile.Components.SignalR.Standalone
{
    public abstract class CommandProcessor<T> : ICommandProcessor<T>
    {
        public bool CanProcess(string commandId)
        {
            return this.CommandId() == commandId;
        }

        public abstract string CommandId();

        public abstract bool Process(Action<object> action, T response, params object[] args);
    }
}
