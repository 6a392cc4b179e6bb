/*
 * Settings row that holds a view model type as its destination.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Mvx.Settings
{
    [ExcludeFromCodeCoverage]
    public class NavigationSettingsItem : BaseSettingsItem
    {
        public Type ViewModelToNavigateTo { get; set; }
    }
}
