/*
 * Display data that also holds an ordered list of child display data, which starts empty rather
 * than null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseCarouselDisplayData<T> : BaseDisplayData where T : BaseDisplayData
    {
        public IList<T> ChildDisplayData { get; set; } = new List<T>();
    }
}
