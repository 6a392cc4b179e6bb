using System.Collections.Generic;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Products.BellalinOnline;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    /// <summary>
    /// Builds the banner elements for an insurance product in its active state.
    /// </summary>
    public interface IActiveStateBannerElementsMapper
    {
        IList<ElementViewModel> GetElements(RenewableInsuranceProduct product, PolicyValidityState state, IDisplayDataCommandCreator commandCreator);
        /// <summary>
        /// Bellalin Online products take their own path, which needs no validity state.
        /// </summary>
        IList<ElementViewModel> GetBellalinOnlineElements(BellalinOnlineStatableProduct product, IDisplayDataCommandCreator commandCreator);
    }
}
