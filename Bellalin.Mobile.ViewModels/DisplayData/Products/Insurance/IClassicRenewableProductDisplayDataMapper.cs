/*
 * Declares a builder of element lists for a renewable insurance product in a given validity state,
 * using the command creator passed in.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    public interface IClassicRenewableProductDisplayDataMapper
    {
        IList<ElementViewModel> GetElements(RenewableInsuranceProduct product, PolicyValidityState state, IDisplayDataCommandCreator commandCreator);
    }
}
