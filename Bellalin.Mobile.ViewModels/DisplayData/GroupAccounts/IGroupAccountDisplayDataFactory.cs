/*
 * Declares a group account card factory: a card list, or one card looked up by tag.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.DisplayData.GroupAccounts
{
    public interface IGroupAccountDisplayDataFactory
    {
        IList<CardDisplayData> GetDisplayData();
        CardDisplayData GetDisplayData(string tag);
    }
}
