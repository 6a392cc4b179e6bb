/*
 * Root of every display data type: an optional tag and content description, plus a priority that
 * defaults to the medium tier with score zero.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseDisplayData
    {
        public string Tag { get; set; }

        public DisplayDataPriority Tier { get; set; } = new DisplayDataPriority { Tier = DisplayDataPriority.Default };

        public string ContentDescription { get; set; }
    }
}
