/*
 * Holds one titled, typed section of buffer items, along with the async command bound to tapping
 * that section. It carries data only.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{

    [ExcludeFromCodeCoverage]
    public sealed class BufferSection
    {
        public string Title { get; set; }
        public BufferSectionType SectionType { get; set; }
        public IList<BufferSectionItem> Items { get; set; }
        public IAsyncCommand SectionClickedCommand { get; set; }
    }
}
