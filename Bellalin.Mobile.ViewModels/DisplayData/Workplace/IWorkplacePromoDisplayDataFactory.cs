/*
 * Declares a factory for the workplace promo display data and the wellbeing library display data.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Workplace
{
    public interface IWorkplacePromoDisplayDataFactory
    {
        WorkplacePromoDisplayData GetPromoDisplayData();
        BaseDisplayData GetWellbeingLibraryDisplayData();
    }
}
