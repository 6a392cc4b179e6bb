namespace Bellalin.Mobile.ViewModels.Pensions.Tabs
{
    /// <summary>
    /// Tab for making a single payment into a Calsaro pension.
    /// </summary>
    public interface ISinglePaymentCalsaroTabViewModel : IPensionTabViewModel
    {
    }
}
