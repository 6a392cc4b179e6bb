/*
 * A workplace arrangement counts as configured only when it can show offers and its product
 * presentation is Displayed. Both context providers use this to choose between the Configured and
 * ServiceOnly tags.
 */
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Application.Support.Analytics.Context
{
    public static class WorkplaceArrangementServiceLevel
    {
        public static bool IsConfiguredArrangement(Workplace workplaceArrangement)
        {
            return workplaceArrangement.CanShowOffers && workplaceArrangement.ProductPresentation == ProductPresentation.Displayed;
        }
    }
}
