/*
 * The status area: high- and low-priority messages, a progress model and a call to action. Any of
 * them may be unset.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Status
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsStatusViewModel
    {
        public StatusMessage HighPriorityMessage { get; set; }

        public StatusMessage LowPriorityMessage { get; set; }

        public DetailsStatusProgressViewModel ProgressViewModel { get; set; }

        public DetailsStatusCallToActionViewModel CallToActionViewModel { get; set; }
    }
}
