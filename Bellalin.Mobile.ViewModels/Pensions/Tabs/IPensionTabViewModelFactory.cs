/*
 * Creates the view models for the pension tabs. Four creators take a PensionProduct, while the
 * Calsaro single payment, regular payments and online single payment creators take no arguments.
 */
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Navigation;

namespace Bellalin.Mobile.ViewModels.Pensions.Tabs
{
    public interface IPensionTabViewModelFactory
    {
        IPensionManageTabViewModel CreatePensionManageTabViewModel(PensionProduct pensionProduct);
        IPensionDetailTabViewModel CreatePensionDetailsTabViewModel(PensionProduct pensionProduct);
        /// <summary>
        /// Builds the breakdown tab from a component and a product, plus heading and subheader
        /// text, the fund value, an array of hex colour strings and a web navigator for the tab to
        /// use.
        /// </summary>
        IYourPaymentBreakdownTabViewModel CreateYourPaymentBreakdownTabViewModel(PensionComponent pensionComponent, PensionProduct pensionProduct, string headingText, string subheaderText, decimal fundValue, string[] hexColors, IWebNavigator webNavigator);
        ISinglePaymentInAppTabViewModel CreateSinglePaymentInAppTabViewModel(PensionProduct pensionProduct);
        ISinglePaymentCalsaroTabViewModel CreateSinglePaymentCalsaroTabViewModel();
        IMakePaymentsRegularPaymentTabViewModel CreateMakePaymentsRegularTabViewModel();
        ISinglePaymentOnlineTabViewModel CreateSinglePaymentOnlineTabViewModel();
    }
}
