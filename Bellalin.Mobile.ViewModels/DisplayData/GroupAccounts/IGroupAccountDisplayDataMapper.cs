/*
 * Declares a mapper that builds a single card from a group account and a list of group products.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts
{
    public interface IGroupAccountDisplayDataMapper
    {
        CardDisplayData GetDisplayData(GroupAccount groupAccount, IList<GroupProduct> products);
    }
}
