// Stand-in for MvvmCross (not served here): hands a view model made by the navigation service to the
// view that the presenter starts for it (Android creates the view itself, so it is picked up by view type).
using System;
using System.Collections.Generic;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android
{
    public static class MvxViewModelHandoff
    {
        private static readonly Dictionary<Type, Queue<IMvxViewModel>> Pending = new Dictionary<Type, Queue<IMvxViewModel>>();

        public static void Put(Type viewType, IMvxViewModel viewModel)
        {
            lock (Pending)
            {
                if (!Pending.TryGetValue(viewType, out var queue))
                    Pending[viewType] = queue = new Queue<IMvxViewModel>();
                queue.Enqueue(viewModel);
            }
        }

        public static bool TryTake(Type viewType, out IMvxViewModel viewModel)
        {
            lock (Pending)
            {
                if (Pending.TryGetValue(viewType, out var queue) && queue.Count > 0)
                {
                    viewModel = queue.Dequeue();
                    return true;
                }
            }

            viewModel = null;
            return false;
        }
    }
}
