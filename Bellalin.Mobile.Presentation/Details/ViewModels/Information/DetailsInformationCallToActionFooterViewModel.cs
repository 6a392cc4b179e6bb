/*
 * The footer of the information area, holding its list of call-to-action buttons in display order.
 */
using Bellalin.Mobile.Presentation.Details.ViewModels.CallToAction;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Information
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsInformationCallToActionFooterViewModel
    {
        public IList<DetailsCallToActionFooterItemViewModel> CallToActionList { get; set; }
    }
}
