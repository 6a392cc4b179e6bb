/*
 * Hands out a mapper interface for each kind of display data: headers, section headers, products,
 * group accounts, platform accounts, offers, propositions and the unsupported-products message.
 * Some getters take no argument. Others select by the model object or by an enum value, such as
 * DisplayDataSectionType, HighPriorityDisplayDataType or PropositionType, so the mapper returned
 * can depend on that input.
 */
using Bellalin.Mobile.Models.PlatformAccount;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.Models.Propositions;
using Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts;
using Bellalin.Mobile.ViewModels.DisplayData.HighPriorityPropositions;
using Bellalin.Mobile.ViewModels.DisplayData.Offers;
using Bellalin.Mobile.ViewModels.DisplayData.Products;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    public interface IDisplayDataMapperFactory
    {
        IHeaderDisplayDataMapper GetHeaderDisplayDataMapper();
        IHeaderWithTitleDisplayDataMapper GetHeaderWithTitleDisplayDataMapper();
        ISectionHeaderDisplayDataMapper GetSectionHeaderDisplayDataMapper(DisplayDataSectionType sectionType);
        IProductDisplayDataMapper GetProductDisplayDataMapper(Product product);
        IGroupAccountDisplayDataMapper GetGroupAccountDisplayDataMapper(GroupAccount groupAccount);
        IPlatformAccountDisplayDataMapper GetPlatformAccountDisplayDataMapper(Account account);
        IOfferDisplayDataMapper GetOfferDisplayDataMapper();
        IHighPriorityPropositionDisplayDataMapper GetHighPriorityPropositionDisplayDataMapper(HighPriorityDisplayDataType propositionType);
        IPropositionDisplayDataMapper GetPropositionDisplayDataMapper(PropositionType propositionType);
        IUnsupportedProductsMessageDisplayDataMapper GetUnsupportedProductsMessageDisplayDataMapper();
    }
}
