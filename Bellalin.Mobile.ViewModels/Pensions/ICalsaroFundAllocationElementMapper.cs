/*
 * Declares how a Fund becomes a UI element for Calsaro fund allocation screens. It also declares
 * the tap events those screens raise. Both factory methods take a secure policy number, an int
 * index and a string callback, and both default the caveat status to None. The expandable element
 * takes FundAllocationElementActionTags and a showAllocation flag. The editable element takes
 * optional tags for fund info and FAQ taps instead.
 */
using System;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    /// <summary>
    /// These tap kinds are also what IMyMoneyFundAllocationElementMapper reports through its
    /// onActionTag callbacks.
    /// </summary>
    public enum SinglePaymentFundAllocationEventType
    {
        InvestmentApproachCallUsTapped,
        FundFactSheetTapped,
        FundRiskLevelTapped,
        PaymentToCashCallUsTapped,
        CaveatTapped
    }

    public interface ICalsaroFundAllocationElementMapper
    {
        ElementExpandableViewModel CreateExpandableFundElement(Fund fund,
            string securePolicyNumber,
            int index,
            Action<string> onClick,
            FundAllocationElementActionTags actionTags,
            bool showAllocation,
            ContextualStatus caveatContextualStatus = ContextualStatus.None);

        ElementEditableValueViewModel CreateEditableFundElement(Fund fund, 
            string securePolicyNumber,
            int index,
            Action<string> onInput,
            string fundInfoTappedTag = null,
            string faqTappedTag = null,
            ContextualStatus caveatContextualStatus = ContextualStatus.None);
    }
}
