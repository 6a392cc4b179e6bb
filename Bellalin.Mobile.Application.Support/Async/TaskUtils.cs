/*
 * Adapts synchronous actions and possibly null async delegates to Task-returning form, for places
 * that expect a Func returning Task, such as the command constructors. Each adapter passes its
 * action to Throw.IfNull up front. When invoked, it runs the action synchronously and returns an
 * already completed task.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Application.Support.Async
{
    public static class TaskUtils
    {
        /// <summary>
        /// Only this overload is an extension method. An exception from the action is thrown
        /// straight from the returned delegate, not stored in a task.
        /// </summary>
        public static Func<Task> CompletedTaskFromAction(this Action action)
        {
            Throw.IfNull(action, nameof(action));
            return () =>
            {
                action();
                return Task.CompletedTask;
            };
        }

        public static Func<T, Task> CompletedTaskFromAction<T>(Action<T> action)
        {
            Throw.IfNull(action, nameof(action));
            return (obj) =>
            {
                action(obj);
                return Task.CompletedTask;
            };
        }

        public static Func<T, U, Task> CompletedTaskFromAction<T,U>(Action<T, U> action)
        {
            Throw.IfNull(action, nameof(action));
            return (objT, objU) =>
            {
                action(objT, objU);
                return Task.CompletedTask;
            };
        }

        public static Func<T, U, V, Task> CompletedTaskFromAction<T, U, V>(Action<T, U, V> action)
        {
            Throw.IfNull(action, nameof(action));
            return (objT, objU, objV) =>
            {
                action(objT, objU, objV);
                return Task.CompletedTask;
            };
        }

        /// <summary>
        /// A null delegate, or one returning null, yields a completed task, so the result can
        /// always be awaited.
        /// </summary>
        public static Task SafelyExtractTask(Func<Task> func) => func?.Invoke() ?? Task.CompletedTask;

        public static Task SafelyExtractTask<T>(this Func<T, Task> func, T arg) => func?.Invoke(arg) ?? Task.CompletedTask;
    }
}
