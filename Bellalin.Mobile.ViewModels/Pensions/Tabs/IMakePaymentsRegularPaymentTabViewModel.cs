namespace Bellalin.Mobile.ViewModels.Pensions.Tabs
{
    /// <summary>
    /// Regular payments tab of the make payments screen.
    /// </summary>
    public interface IMakePaymentsRegularPaymentTabViewModel : IPensionTabViewModel
    {
    }
}
