/*
 * Divider display data whose full-width setting is fixed at construction and defaults to true.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class DividerDisplayData : BaseDisplayData
    {
        public bool IsFullWidth { get;  }

        public DividerDisplayData(bool isFullWidth = true)
        {
            IsFullWidth = isFullWidth;
        }
    }
}
