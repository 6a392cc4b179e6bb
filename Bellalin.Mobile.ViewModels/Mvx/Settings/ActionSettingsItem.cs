/*
 * Settings row that carries an async delegate to run instead of a destination screen.
 */
using System;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Mvx.Settings
{
    [ExcludeFromCodeCoverage]
    public class ActionSettingsItem : BaseSettingsItem
    {
        public Func<Task> ActionToBeExecuted { get; set; }
    }
}
