namespace Bellalin.Mobile.ViewModels.Pensions.Tabs
{
    /// <summary>
    /// Tab for making a single payment online.
    /// </summary>
    public interface ISinglePaymentOnlineTabViewModel : IPensionTabViewModel
    {
    }
}
