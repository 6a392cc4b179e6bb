/*
 * Declares a factory that hands out the home display data view model.
 */
using Bellalin.Mobile.ViewModels;
using Midlife.Core.ViewModels.DisplayData;

namespace Midlife.Core.ViewModels
{
    public interface IHomeChildViewModelFactory
    {
        IHomeDisplayDataViewModel GetHomeDisplayDataViewModel();
    }
}
