/*
 * Moves work off the calling thread with Task.Run. It can run work fire-and-forget, or await a
 * task and pass its result or failure to callbacks.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Application.Support.Threading
{
    [ExcludeFromCodeCoverage]
    public class BackgroundThreadDispatcher : IBackgroundThreadDispatcher
    {
        public void Dispatch(Action action)
        {
            Task.Run(action).ConfigureAwait(false);
        }
        
        /// <summary>
        /// This is async void, so callers cannot await it. Any exception from the awaited task or
        /// from completedCallback goes to errorCallback, and is dropped when that callback is null.
        /// </summary>
        public async void Dispatch<T>(Task<T> task, Action<T> completedCallback = null, Action<Exception> errorCallback = null)
        {
            try
            {
                await Task.Run(async () =>
                {
                    var response = await task;
                    completedCallback?.Invoke(response);
                }).ConfigureAwait(false);
            }
            catch(Exception exception)
            {
                errorCallback?.Invoke(exception);
            }
        }
    }
}
