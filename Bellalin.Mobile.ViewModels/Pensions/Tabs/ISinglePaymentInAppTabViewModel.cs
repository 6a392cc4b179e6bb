namespace Bellalin.Mobile.ViewModels.Pensions.Tabs
{
    /// <summary>
    /// Tab for making a single payment into a pension in the app.
    /// </summary>
    public interface ISinglePaymentInAppTabViewModel : IPensionTabViewModel
    {
    }
}
