using System.Collections.Generic;
using Bellalin.Mobile.ViewModels.DisplayData;

namespace Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts
{
    /// <summary>
    /// Builds the cards for Norravo group accounts.
    /// </summary>
    public interface INorravoGroupAccountDisplayDataFactory
    {
        IList<CardDisplayData> GetDisplayData();
        /// <summary>
        /// Returns the single card for the given tag.
        /// </summary>
        CardDisplayData GetDisplayData(string tag);
    }
}
