/*
 * The information area of a details screen: a contact block, the ordered sections and a footer,
 * each settable.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels.Information
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsInformationViewModel
    {
        public DetailsInformationContactUsViewModel ContactUsViewModel { get; set; }

        public IList<DetailsInformationSectionViewModel> Sections { get; set; }

        public DetailsInformationCallToActionFooterViewModel Footer { get; set; }
    }
}
