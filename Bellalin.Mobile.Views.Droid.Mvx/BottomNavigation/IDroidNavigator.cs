/*
 * Declares navigation to a view chosen by type, with optional string parameters and a root flag
 * that defaults to true.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Views.Droid.Mvx.BottomNavigation
{
    public interface IDroidNavigator
    {
        void NavigateToViewForType(Type type, IDictionary<string, string> parameters = null, bool isRoot = true);
    }
}
