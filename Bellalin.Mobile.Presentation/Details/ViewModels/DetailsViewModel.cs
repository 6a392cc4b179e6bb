/*
 * Gathers the four parts of a details screen: header, call to action, status and information. Each
 * part is fixed once by the constructor and exposed read-only, so swapping a part means building a
 * new instance. None of the arguments is checked, so any part may be null, and readers must allow
 * for that.
 */
using Bellalin.Mobile.Presentation.Details.ViewModels.CallToAction;
using Bellalin.Mobile.Presentation.Details.ViewModels.Header;
using Bellalin.Mobile.Presentation.Details.ViewModels.Information;
using Bellalin.Mobile.Presentation.Details.ViewModels.Status;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Details.ViewModels
{
    [ExcludeFromCodeCoverage]
    public sealed class DetailsViewModel
    {
        public DetailsHeaderViewModel HeaderViewModel { get; }

        public DetailsCallToActionViewModel CallToActionViewModel { get; }

        public DetailsStatusViewModel StatusViewModel { get; }

        public DetailsInformationViewModel InformationViewModel { get; }

        public DetailsViewModel(DetailsHeaderViewModel headerViewModel, DetailsCallToActionViewModel callToActionViewModel, DetailsStatusViewModel statusViewModel, DetailsInformationViewModel informationViewModel)
        {
            HeaderViewModel = headerViewModel;
            CallToActionViewModel = callToActionViewModel;
            StatusViewModel = statusViewModel;
            InformationViewModel = informationViewModel;
        }
    }
}
