/*
 * Lets a view report whether it handled navigation to a given BaseViewModel type itself.
 */
using System.Collections.Generic;
using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.Views.Droid.Mvx
{
    public interface IDroidView
    {
        bool DidHandleNavigationInternally<TNavigateTo>(IDictionary<string, string> parameters = null)
            where TNavigateTo : BaseViewModel;
    }
}
