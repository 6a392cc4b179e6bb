/*
 * Contract for dispatching work to background threads; the Task overload takes optional callbacks
 * for its result and its exception.
 */
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Application.Support.Threading
{
    public interface IBackgroundThreadDispatcher
    {
        void Dispatch(Action action);
        void Dispatch<T>(Task<T> task, Action<T> completedCallback = null, Action<Exception> errorCallback = null);
    }
}
