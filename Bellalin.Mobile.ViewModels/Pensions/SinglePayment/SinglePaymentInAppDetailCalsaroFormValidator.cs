/*
 * Tracks whether each field of the single payment form is valid, and reports the whole form as
 * valid only when every tracked field is. All nine fields start invalid. Callers flip them one at
 * a time with SetFormValidationStatus, and GetFormValidationStatus rescans the map on each call
 * rather than caching a result.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    public class SinglePaymentInAppDetailCalsaroFormValidator : ISinglePaymentInAppDetailCalsaroFormValidator
    {
        /// <summary>
        /// Maps each field to whether it currently passes validation; false means not yet valid or
        /// failed.
        /// </summary>
        private readonly Dictionary<SinglePaymentInAppDetailCalsaroFormFields, bool> _fieldsDictionary =
            new Dictionary<SinglePaymentInAppDetailCalsaroFormFields, bool>();

        public SinglePaymentInAppDetailCalsaroFormValidator()
        {
            // OtherFundSource is seeded false like the rest, so the form stays invalid until some
            // caller marks it true.
            _fieldsDictionary.Add(SinglePaymentInAppDetailCalsaroFormFields.ResidentialStatus, false);
            _fieldsDictionary.Add(SinglePaymentInAppDetailCalsaroFormFields.EmploymentStatus, false);
            _fieldsDictionary.Add(SinglePaymentInAppDetailCalsaroFormFields.PaymentAmount, false);
            _fieldsDictionary.Add(SinglePaymentInAppDetailCalsaroFormFields.FundSource, false);
            _fieldsDictionary.Add(SinglePaymentInAppDetailCalsaroFormFields.OtherFundSource, false);
            _fieldsDictionary.Add(SinglePaymentInAppDetailCalsaroFormFields.PaymentMethod, false);
            _fieldsDictionary.Add(SinglePaymentInAppDetailCalsaroFormFields.AccountType, false);
            _fieldsDictionary.Add(SinglePaymentInAppDetailCalsaroFormFields.Occupation, false);
            _fieldsDictionary.Add(SinglePaymentInAppDetailCalsaroFormFields.CurrentSalary, false);
        }

        public void SetFormValidationStatus(SinglePaymentInAppDetailCalsaroFormFields formField, bool isValid)
        {
            // The indexer setter adds a field missing from the map rather than throwing, and that
            // field then counts toward the overall result too.
            _fieldsDictionary[formField] = isValid;
        }

        public bool GetFormValidationStatus()
        {
            IEnumerable<KeyValuePair<SinglePaymentInAppDetailCalsaroFormFields, bool>> invalidFields = 
                _fieldsDictionary.Where(x => x.Value == false);

            // Example: with eight fields set true and OtherFundSource still false, one pair
            // matches, Any returns true and the method returns false.
            return !invalidFields.Any();
        }
    }
}
