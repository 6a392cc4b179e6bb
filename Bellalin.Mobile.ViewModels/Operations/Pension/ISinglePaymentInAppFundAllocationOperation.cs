using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    /// <summary>
    /// Contract for the fund allocation step of an in-app single payment. Initialize takes the
    /// model. The screen then exposes a header image, header text, allocation preference text, the
    /// allocation itself as a prioritized title-value element, and information text. It also
    /// exposes a list of expandable allocation elements, a change-approach link, a disclaimer, and
    /// next and help actions.
    /// </summary>
    public interface ISinglePaymentInAppFundAllocationOperation
    {
        ElementImageViewModel HeaderImageViewModel { get; }

        ElementTextViewModel HeaderViewModel { get; }

        ElementTextViewModel AllocationPreferenceViewModel { get; }

        ElementPrioritizedTitleValueViewModel FundAllocationViewModel { get; }

        ElementTextViewModel AllocationInformationViewModel { get; }

        IList<ElementExpandableViewModel> FundAllocationElements { get; }

        ElementLinksViewModel ChangeApproachViewModel { get; }

        ElementTextViewModel DisclaimerViewModel { get; }

        ElementActionViewModel NextActionViewModel { get; }

        ElementActionViewModel NeedHelpActionViewModel { get; }

        void Initialize(SinglePaymentInAppFundAllocationOperationModel operationModel);
    }
}
