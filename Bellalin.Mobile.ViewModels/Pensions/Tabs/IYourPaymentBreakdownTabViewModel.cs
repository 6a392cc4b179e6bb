namespace Bellalin.Mobile.ViewModels.Pensions.Tabs
{
    /// <summary>
    /// Payment breakdown tab of a pension.
    /// </summary>
    public interface IYourPaymentBreakdownTabViewModel : IPensionTabViewModel
    {
    }
}
