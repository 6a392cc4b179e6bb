/*
 * Extends the basic repository of last completed navigation records with a settable current tab
 * name.
 */
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.ViewModels.Navigation
{
    public interface INavigationMonitor : IBasicRepository<LastCompletedNavigationRecord>
    {
        string CurrentTabName { get; set; }
    }
}
