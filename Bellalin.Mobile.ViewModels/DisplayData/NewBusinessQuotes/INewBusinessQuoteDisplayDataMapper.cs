/*
 * Declares a mapper from a new business quote and a principal policy holder to a list of display
 * data items.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.NewBusinessQuotes;

namespace Bellalin.Mobile.ViewModels.DisplayData.NewBusinessQuotes
{
    public interface INewBusinessQuoteDisplayDataMapper
    {
        IList<BaseDisplayData> GetDisplayData(NewBusinessQuote quote, PrincipalPolicyHolder principalPolicyHolder);
    }
}
