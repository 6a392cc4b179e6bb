namespace Bellalin.Mobile.ViewModels.Mvx
{
    /// <summary>
    /// A screen's view model built on BaseViewModel.
    /// </summary>
    public interface IBaseViewModel
    {
    }
}
