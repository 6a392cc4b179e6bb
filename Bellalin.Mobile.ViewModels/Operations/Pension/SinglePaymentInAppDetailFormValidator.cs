/*
 * Tracks whether each field of the detail form is valid and combines the results into one status
 * for the whole form. Four fields always count. Two fraud-check fields count only while
 * IsFraudCheckActive is set, and the user-defined funds source counts only while
 * IsFundsSourceUserDefinedActive is set. Every flag starts false, so the form stays invalid until
 * each counted field has been reported valid. Callers report one field at a time and get the
 * recomputed status back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    public class SinglePaymentInAppDetailFormValidator : ISinglePaymentInAppDetailFormValidator
    {
        /// <summary>
        /// These four fields always count toward the overall status and start out invalid.
        /// </summary>
        private readonly IDictionary<SinglePaymentInAppDetailFormFields, bool> _staticFields = new Dictionary<SinglePaymentInAppDetailFormFields, bool>
        {
            { SinglePaymentInAppDetailFormFields.EmploymentStatus, false },
            { SinglePaymentInAppDetailFormFields.ResidentialStatus, false },
            { SinglePaymentInAppDetailFormFields.PaymentAmount, false },
            { SinglePaymentInAppDetailFormFields.FundsSourcePreDefined, false }
        };

        /// <summary>
        /// Values are stored even while the fraud check is off, so switching it on later uses the
        /// last reported values.
        /// </summary>
        private readonly IDictionary<SinglePaymentInAppDetailFormFields, bool> _fraudCheckFields = new Dictionary<SinglePaymentInAppDetailFormFields, bool>
        {
            { SinglePaymentInAppDetailFormFields.Occupation, false },
            { SinglePaymentInAppDetailFormFields.CurrentSalary, false }
        };

        /// <summary>
        /// Kept separately from the dictionaries and counted only when
        /// IsFundsSourceUserDefinedActive is true.
        /// </summary>
        private bool _fundsSourceUserDefined;

        public bool IsFraudCheckActive { get; set; }

        public bool IsFundsSourceUserDefinedActive { get; set; }

        /// <summary>
        /// For example, with both toggles off, reporting PaymentAmount valid returns false until
        /// the other three static fields have also been reported valid.
        /// </summary>
        public bool GetFormValidationStatus(SinglePaymentInAppDetailFormFields field, bool isValid)
        {
            switch (field)
            {
                case SinglePaymentInAppDetailFormFields.PaymentAmount:
                case SinglePaymentInAppDetailFormFields.EmploymentStatus:
                case SinglePaymentInAppDetailFormFields.ResidentialStatus:
                case SinglePaymentInAppDetailFormFields.FundsSourcePreDefined:
                    _staticFields[field] = isValid;
                    break;
                case SinglePaymentInAppDetailFormFields.Occupation:
                case SinglePaymentInAppDetailFormFields.CurrentSalary:
                    _fraudCheckFields[field] = isValid;
                    break;
                case SinglePaymentInAppDetailFormFields.FundsSourceUserDefined:
                    _fundsSourceUserDefined = isValid;
                    break;
                default:
                    // Any field value without a case throws, so a new enum member needs a branch
                    // here.
                    throw new ArgumentOutOfRangeException(nameof(field), field, null);
            }

            return GetFormValidationStatus();
        }

        public bool GetFormValidationStatus()
        {
            var result = _staticFields.All(e => e.Value);

            if (IsFraudCheckActive)
            {
                result = result && _fraudCheckFields.All(e => e.Value);
            }

            // The toggles are read on each call, so after changing one the caller must call this
            // overload again to get the updated status.
            if (IsFundsSourceUserDefinedActive)
            {
                result = result && _fundsSourceUserDefined;
            }

            return result;
        }
    }
}
