/*
 * Holds one entry of a buffer section: its item type, title, description and the user actions it
 * offers.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{

    [ExcludeFromCodeCoverage]
    public class BufferSectionItem
    {
        public BufferSectionItemType ItemType { get; set; }
        public string Description { get; set; }
        public string Title { get; set; }
        public IList<BufferUserAction> Actions { get; set; }
    }
}
