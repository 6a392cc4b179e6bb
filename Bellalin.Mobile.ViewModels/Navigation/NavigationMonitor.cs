/*
 * Keeps navigation records in memory and tracks the current tab name. It stamps that name onto any
 * record saved through Update whose TabName is null or empty.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.ViewModels.Navigation
{
    public class NavigationMonitor : BasicInMemoryRepository<LastCompletedNavigationRecord>, INavigationMonitor
    {
        private string _currentTabName;

        public string CurrentTabName { get => _currentTabName; set => _currentTabName = value; }

        public override System.Threading.Tasks.Task<bool> Update<TDerivedModel>(TDerivedModel model)
        {
            // A record that already carries a tab name keeps it unchanged.
            if (model.TabName.IsNullOrEmpty())
            {
                model.TabName = _currentTabName;
            }

            return base.Update(model);
        }
    }
}
