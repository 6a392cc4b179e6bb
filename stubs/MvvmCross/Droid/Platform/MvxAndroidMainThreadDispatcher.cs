// Stand-in for MvvmCross (not served here): runs work on the Android UI thread (the stand-in host's main
// looper). Work from another thread is posted, never waited for there, so a blocked UI thread cannot
// deadlock it; with no UI loop running (tests), work runs inline.
using System;
using System.Threading.Tasks;
using Android.Hosting;
using MvvmCross.Base;

namespace MvvmCross.Platforms.Android
{
    public class MvxAndroidMainThreadDispatcher : IMvxMainThreadAsyncDispatcher
    {
        public bool IsOnMainThread => AndroidHost.MainContext.Thread == null || AndroidHost.IsMainThread;

        public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
            => ExecuteOnMainThreadAsync(() =>
            {
                action();
                return Task.CompletedTask;
            }, maskExceptions);

        public Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true)
        {
            if (IsOnMainThread)
                return Run(action, maskExceptions);

            var done = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            AndroidHost.Post(async () =>
            {
                try
                {
                    await Run(action, maskExceptions);
                    done.TrySetResult(null);
                }
                catch (Exception e)
                {
                    done.TrySetException(e);
                }
            });
            return done.Task;
        }

        private static async Task Run(Func<Task> action, bool maskExceptions)
        {
            try
            {
                await action();
            }
            catch (Exception e) when (maskExceptions)
            {
                Console.Error.WriteLine($"[mvx] exception on the UI thread: {e}");
            }
        }
    }
}
