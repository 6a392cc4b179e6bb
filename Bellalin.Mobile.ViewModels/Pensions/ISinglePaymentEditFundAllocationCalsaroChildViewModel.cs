/*
 * Describes the Calsaro step for editing a fund allocation: a percentage-to-allocate element, a
 * confirm action and a list of editable fund elements. SetUp takes the confirm command plus
 * optional fund info and FAQ tags. These tags match the optional tags of
 * CreateEditableFundElement.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;


namespace Bellalin.Mobile.ViewModels.Pensions
{
	public interface ISinglePaymentEditFundAllocationCalsaroChildViewModel
	{
		void SetUp(IAsyncCommand changesConfirmedCommand, string fundInfoTappedTag = null, string faqTappedTag = null);
		ElementPrioritizedTitleValueViewModel PercentageToAllocateViewModel { get; }
		ElementActionViewModel ConfirmActionViewModel { get; }
		IList<ElementEditableValueViewModel> FundViewModels { get; }
	}

}
