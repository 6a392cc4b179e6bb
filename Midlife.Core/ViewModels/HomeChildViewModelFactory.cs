/*
 * Returns a new HomeDisplayDataViewModel on every call, so HomeViewModel gets a fresh child view
 * model each time it shows home content.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Container.Autofac;
using Midlife.Core.ViewModels.DisplayData;

namespace Midlife.Core.ViewModels
{
    public class HomeChildViewModelFactory : IHomeChildViewModelFactory
    {
        public IHomeDisplayDataViewModel GetHomeDisplayDataViewModel() => new HomeDisplayDataViewModel();
    }
}
