/*
 * Declares builders of element lists for error states: an insurance product in a given policy
 * validity state, API errors for a product, a platform account, or a group account together with
 * one of its products, and out of hours errors. Four of the five builders take an
 * IDisplayDataCommandCreator, so their elements can carry commands; the out of hours builder takes
 * none.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IErrorStateElementsMapper
    {
        IList<ElementViewModel> GetElements(InsuranceProduct product, PolicyValidityState state, IDisplayDataCommandCreator commandCreator);
        /// <summary>
        /// shouldIncludeIcon defaults to true, so callers who omit it get the icon.
        /// </summary>
        IList<ElementViewModel> GetApiErrorElements(Product product, IDisplayDataCommandCreator commandCreator, bool shouldIncludeIcon = true);
        IList<ElementViewModel> GetApiErrorElements(Account account, IDisplayDataCommandCreator commandCreator);
        IList<ElementViewModel> GetGroupAccountApiErrorElements(GroupAccount groupAccount, GroupProduct product, IDisplayDataCommandCreator commandCreator);
        IList<ElementViewModel> GetOutOfHoursErrorElements(Product product, bool shouldIncludeIcon = true);
    }
}
