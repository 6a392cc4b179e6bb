/*
 * Provides the helper logic for a screen where pension beneficiaries are edited. It sums and
 * validates percentage shares, tells whether the edited list differs from the saved one, and
 * builds an editable row view model per beneficiary. Percentages are strings parsed with
 * decimal.TryParse and truncated to int, so unparsable text counts as 0 and fractions are dropped.
 * Each row's callbacks capture their beneficiary, so the caller learns which one raised them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Date;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Resources.Pension;
using Beneficiaries = Bellalin.Mobile.Models.Pension.Beneficiaries;
using ModifiedBeneficiary = Bellalin.Mobile.Models.Pension.ModifiedBeneficiary;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class ManageBeneficiaryBehavior : IManageBeneficiaryBehavior
    {
        /// <summary>
        /// Sums whole percentages after truncation, so "33.5", "33.5" and "33" total 99, not 100.
        /// An empty list gives 0.
        /// </summary>
        public int GetTotalAllocated(IList<ModifiedBeneficiary> beneficiaries)
        {
            return beneficiaries.Select(b =>
            {
                // The TryParse result is ignored; on failure, including a null string,
                // convertedPercentage stays 0. Parsing follows the current culture.
                decimal.TryParse(b.Beneficiary.PercentageOfBeneficiary, out decimal convertedPercentage);
                return (int)convertedPercentage;
            }).Sum();
        }

        public bool ChangesMade(IList<Beneficiaries> existingBeneficiaries, IList<ModifiedBeneficiary> modifiedBeneficiaries)
        {
            var changesMade = false;

            if (modifiedBeneficiaries.Count == existingBeneficiaries.Count)
            {
                // Compares by position, so the same beneficiaries in a new order count as a
                // change. Whether != compares values or references depends on how Beneficiaries
                // defines equality.
                if (modifiedBeneficiaries.Where((t, i) => t.Beneficiary != existingBeneficiaries[i]).Any())
                {
                    changesMade = true;
                }
            }
            else
            {
                // A differing count, from an add or a delete, is a change without checking items.
                changesMade = true;
            }

            return changesMade;
        }

        public ElementEditableBeneficiaryViewModel CreateBeneficiaryViewModel(ModifiedBeneficiary beneficiary, string number, Action<ModifiedBeneficiary, string> onInput, Action<ModifiedBeneficiary> onEditClicked, Action<ModifiedBeneficiary> onDeleteClicked)
        {
            var editCommand = new NonMvvmCrossAsyncCommand(() =>
            {
                onEditClicked.Invoke(beneficiary);
                return Task.CompletedTask;
            });

            var deleteCommand = new NonMvvmCrossAsyncCommand(() =>
            {
                onDeleteClicked.Invoke(beneficiary);
                return Task.CompletedTask;
            });

            // A missing date of birth yields a null dob string rather than an empty one.
            string dob = beneficiary.Beneficiary.DateOfBirth?.ToString(DateTimeValueConverterStrings.ShortDateFormatString);
            string address = string.Empty;

            Address beneficiaryAddress = beneficiary.Beneficiary.PostalAddress;


            // With no postal address, the row shows an empty address.
            if (beneficiaryAddress != null)
            {
                if (beneficiaryAddress.IsSameAsPolicyHolder)
                {
                    address = PensionStrings.SameAsPolicyHolder;
                }
                else
                {
                    address = string.Format(PensionStrings.AddressFormat, beneficiaryAddress.AddressLine1, beneficiaryAddress.Postcode);
                }
            }

            return new ElementEditableBeneficiaryViewModel(number,
                                                           editCommand,
                                                           deleteCommand,
                                                           beneficiary.Beneficiary.Name,
                                                           beneficiary.Beneficiary.RelationshipToPolicyHolder,
                                                           dob,
                                                           address,
                                                           ParsePercentage(beneficiary.Beneficiary.PercentageOfBeneficiary),
                                                           (string s) => onInput.Invoke(beneficiary, s),
                                                           beneficiary.Id,
                                                           string.Format(PensionStrings.EditBeneficiaryAccessibilityFormat, beneficiary.Beneficiary.Name),
                                                           string.Format(PensionStrings.DeleteBeneficiaryAccessibilityFormat, beneficiary.Beneficiary.Name),
                                                           ElementMargins.NoneNoneNoneExternal());
        }

        /// <summary>
        /// "12.9" gives 12, and "abc", empty or null gives 0.
        /// </summary>
        public int ParsePercentage(string percentage)
        {
            decimal.TryParse(percentage, out decimal convertedPercentage);
            return (int)convertedPercentage;
        }

        public bool IsValidShares(IList<ModifiedBeneficiary> modifiedBeneficiaries)
        {
            // Every share must be at least 1 after truncation, so "0.5" or a blank share fails.
            // The sum is not checked against any total. An empty list passes because All is true
            // on an empty sequence.
            return modifiedBeneficiaries.Select(a => ParsePercentage(a.Beneficiary.PercentageOfBeneficiary)).All(percentage => percentage >= 1);
        }
    }
}
