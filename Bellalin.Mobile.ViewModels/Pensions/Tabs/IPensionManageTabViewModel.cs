/*
 * Manage tab contract: refresh its elements and pass in a nullable beneficiaries count.
 */
namespace Bellalin.Mobile.ViewModels.Pensions.Tabs
{
    public interface IPensionManageTabViewModel
    {
        void UpdateBeneficiaries(int? beneficiariesCount);
        void RefreshElements();
    }
}
