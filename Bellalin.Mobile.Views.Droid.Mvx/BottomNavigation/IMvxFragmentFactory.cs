/*
 * Declares fragment creation from either a view-model instance or a view-model type, using the try
 * pattern: a false return means no fragment was produced.
 */
using System.Collections.Generic;
using Bellalin.Mobile.ViewModels.Mvx;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace Bellalin.Mobile.Views.Droid.Mvx.BottomNavigation
{
    public interface IMvxFragmentFactory
    {
        bool TryCreateFragment(
            BaseViewModel viewModel,
            out MvxFragment fragment,
            IDictionary<string, string> parameters = null);

        bool TryCreateFragment(
            System.Type viewModelType,
            out MvxFragment fragment,
            IDictionary<string, string> parameters = null);
    }
}
