/*
 * Declares a parameterless factory that returns the proposition display data list.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.DisplayData.Propositions
{
    public interface IPropositionDisplayDataFactory
    {
        IList<BaseDisplayData> GetDisplayData();
    }
}
