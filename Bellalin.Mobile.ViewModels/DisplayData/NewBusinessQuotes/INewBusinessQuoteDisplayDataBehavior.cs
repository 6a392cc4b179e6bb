/*
 * Declares a behavior that turns a quote and a principal policy holder into a list of display
 * data.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.NewBusinessQuotes;

namespace Bellalin.Mobile.ViewModels.DisplayData.NewBusinessQuotes
{
    public interface INewBusinessQuoteDisplayDataBehavior
    {
        IList<BaseDisplayData> GetQuote(NewBusinessQuote quote, PrincipalPolicyHolder principalPolicyHolder);
    }
}
