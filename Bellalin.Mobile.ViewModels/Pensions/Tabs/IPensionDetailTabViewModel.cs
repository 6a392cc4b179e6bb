namespace Bellalin.Mobile.ViewModels.Pensions.Tabs
{
    /// <summary>
    /// Details tab of a pension.
    /// </summary>
    public interface IPensionDetailTabViewModel : IPensionTabViewModel
    {
    }
}
