/*
 * Tracks which fields of the single-payment "my money" form are valid and reports whether the
 * whole form may be submitted. Field validity lives in a dictionary keyed by field, and fields
 * excluded from the check live in a separate disabled list. Callers record each field's state with
 * SetFormValidationStatus and SetFormDisabledStatus, then ask GetFormValidationStatus for the
 * overall answer. The user-defined funds source field is only counted while
 * IsFundsSourceUserDefinedActive is true.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    public class SinglePaymentDetailsMyMoneyFormValidator : ISinglePaymentDetailsMyMoneyFormValidator
    {
        /// <summary>
        /// When false, an invalid FundsSourceUserDefined entry is ignored by
        /// GetFormValidationStatus.
        /// </summary>
        public bool IsFundsSourceUserDefinedActive { get; set; }

        /// <summary>
        /// Field to validity map; a field missing from it never blocks the form.
        /// </summary>
        private readonly Dictionary<SinglePaymentDetailMyMoneyFormFields, bool> _fieldsDictionary =
            new Dictionary<SinglePaymentDetailMyMoneyFormFields, bool>();

        /// <summary>
        /// Fields excluded from the overall check whatever their validity; it holds each field at
        /// most once.
        /// </summary>
        private readonly List<SinglePaymentDetailMyMoneyFormFields> _disabledList =
            new List<SinglePaymentDetailMyMoneyFormFields>();

        /// <summary>
        /// Seeds seven fields as invalid, so the form reports incomplete until each one is
        /// validated, disabled or, for the funds source, left inactive.
        /// </summary>
        public SinglePaymentDetailsMyMoneyFormValidator()
        {
            _fieldsDictionary.Add(SinglePaymentDetailMyMoneyFormFields.ResidentialStatus, false);
            _fieldsDictionary.Add(SinglePaymentDetailMyMoneyFormFields.EmploymentStatus, false);
            _fieldsDictionary.Add(SinglePaymentDetailMyMoneyFormFields.FundsSourceUserDefined, false);
            _fieldsDictionary.Add(SinglePaymentDetailMyMoneyFormFields.PaymentAmount, false);
            _fieldsDictionary.Add(SinglePaymentDetailMyMoneyFormFields.BankAccountHolderName, false);
            _fieldsDictionary.Add(SinglePaymentDetailMyMoneyFormFields.BankAccountNumber, false);
            _fieldsDictionary.Add(SinglePaymentDetailMyMoneyFormFields.BankSortCode, false);
        }

        public void SetFormValidationStatus(SinglePaymentDetailMyMoneyFormFields field, bool isValid)
        {
            // Fields not seeded by the constructor, such as Occupation or CurrentSalary, are added
            // on their first call here and count from then on.
            if (_fieldsDictionary.ContainsKey(field))
            {
                _fieldsDictionary[field] = isValid;
            }
            else
            {
                _fieldsDictionary.Add(field, isValid);
            }
        }

        public void SetFormDisabledStatus(SinglePaymentDetailMyMoneyFormFields field, bool isDisabled)
        {
            if (isDisabled)
            {
                // The membership check keeps duplicates out, so a single enable call is enough to
                // remove a field again.
                if (!_disabledList.Contains(field))
                {
                    _disabledList.Add(field);
                }
            }
            else
            {
                if (_disabledList.Contains(field))
                {
                    _disabledList.Remove(field);
                }
            }
        }

        /// <summary>
        /// Returns true only when every tracked field is valid, disabled, or is the inactive
        /// user-defined funds source.
        /// </summary>
        public bool GetFormValidationStatus()
        {
            // The query is deferred, so the disabled list and the dictionary are read when Any and
            // Count run, both within this call.
            var incompleteFields = _fieldsDictionary
                .Where(x => x.Value == false && !_disabledList.Contains(x.Key));

            //don't include the user defined funds source unless that input is active
            if (!IsFundsSourceUserDefinedActive 
                && incompleteFields.Any(x => x.Key == SinglePaymentDetailMyMoneyFormFields.FundsSourceUserDefined))
            {
                incompleteFields = incompleteFields.Where(x => x.Key != SinglePaymentDetailMyMoneyFormFields.FundsSourceUserDefined);
            }

            return incompleteFields.Count() == 0;
        }
    }
}
