// Stand-in for MvvmCross (not served here): finds the view-model type that a view class is written for
// (the TViewModel of MvxActivity<TViewModel>, MvxFragment<TViewModel> or MvxDialogFragment<TViewModel>).
using System;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace MvvmCross.Platforms.Android.Views
{
    public static class MvxViewModelTypeFinder
    {
        public static Type FindTypeOrNull(Type viewType)
        {
            for (var type = viewType; type != null && type != typeof(object); type = type.BaseType)
            {
                if (!type.IsGenericType)
                    continue;

                var definition = type.GetGenericTypeDefinition();
                if (definition == typeof(MvxActivity<>) || definition == typeof(MvxFragment<>) || definition == typeof(MvxDialogFragment<>))
                    return type.GetGenericArguments()[0];
            }

            return null;
        }
    }
}
