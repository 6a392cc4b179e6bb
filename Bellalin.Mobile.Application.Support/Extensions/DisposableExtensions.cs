using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Application.Support.Extensions
{
    public static class DisposableExtensions
    {
        /// <summary>
        /// Disposes when there is something to dispose; a failure while disposing is logged, not
        /// thrown.
        /// </summary>
        public static void TryDispose(this IDisposable disposable)
        {
            try
            {
                disposable?.Dispose();
            }
            catch (Exception ex)
            {
                Logger.Log($"Disposing {disposable.GetType().Name} failed", ex);
            }
        }

        /// <summary>
        /// Hands the disposable to a collection (such as a CompositeDisposable) that disposes it
        /// later, and returns it.
        /// </summary>
        public static T DisposeWith<T>(this T disposable, ICollection<IDisposable> disposables) where T : IDisposable
        {
            disposables?.Add(disposable);
            return disposable;
        }
    }
}
