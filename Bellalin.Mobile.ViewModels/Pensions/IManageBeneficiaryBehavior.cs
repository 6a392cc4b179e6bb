/*
 * Groups the beneficiary rules used while editing. They compare saved Beneficiaries with
 * ModifiedBeneficiary edits, total and validate the allocated shares, parse a percentage string to
 * an int, and build one editable element per beneficiary.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface IManageBeneficiaryBehavior
	{
		bool ChangesMade(IList<Beneficiaries> existingBeneficiaries, IList<ModifiedBeneficiary> modifiedBeneficiaries);
		int GetTotalAllocated(IList<ModifiedBeneficiary> beneficiaries);
        /// <summary>
        /// Each of the three callbacks receives the ModifiedBeneficiary, and the input callback
        /// also receives the entered string.
        /// </summary>
        ElementEditableBeneficiaryViewModel CreateBeneficiaryViewModel(ModifiedBeneficiary beneficiary, string number, System.Action<ModifiedBeneficiary, string> onInput, System.Action<ModifiedBeneficiary> onEditClicked, System.Action<ModifiedBeneficiary> onDeleteClicked);
        int ParsePercentage(string percentage);
        bool IsValidShares(IList<ModifiedBeneficiary> modifiedBeneficiaries);
    }
}
