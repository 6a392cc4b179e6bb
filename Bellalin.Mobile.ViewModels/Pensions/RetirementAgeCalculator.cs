/*
 * Works out two retirement ages for a customer's pension, one from the non-protected-rights
 * retirement date and one from the former-protected-rights date, each by passing the date of birth
 * and that date to an injected age calculator. The result reports whether both ages exist and
 * differ.
 */
using System;
using Bellalin.Mobile.Application.Support.Calculator;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public class RetirementAgeCalculator : IRetirementAgeCalculator
    {
        private readonly IAgeCalculator _ageCalculator;

        /// <summary>
        /// Equal to DateTime.MinValue; a retirement date holding this value counts as absent, just
        /// like null.
        /// </summary>
        private readonly static DateTime DateNotSet = new DateTime(year: 1, month: 1, day: 1);

        public RetirementAgeCalculator(IAgeCalculator ageCalculator)
        {
            _ageCalculator = ageCalculator;
        }

        public bool HasBothNonProtectedAndFormerProtectedRights(
            Customer customer,
            PensionProduct product,
            out int nprRetirementAge,
            out int fprRetirementAge)
        {
            // The outs start at 0 and keep it unless the method returns true. With ages 67 and 60
            // it returns true with those values; with 67 and 67, or a missing date, it returns
            // false with both at 0.
            nprRetirementAge = 0;
            fprRetirementAge = 0;

            bool hasBothNprAndFpr = false;

            // The && short-circuits, so the former-protected date is only converted when the
            // non-protected one succeeds.
            if (TryParseDateToAge(customer.Profile.DateOfBirth,
                                  product.RetirementDateNonProtectedRights,
                                  out int nprDate)
                && TryParseDateToAge(customer.Profile.DateOfBirth,
                                     product.RetirementDateFormerProtectedRights,
                                     out int fprDate))
            {
                if (nprDate != fprDate)
                {
                    nprRetirementAge = nprDate;
                    fprRetirementAge = fprDate;

                    hasBothNprAndFpr = true;
                }
            }

            return hasBothNprAndFpr;
        }

        private bool TryParseDateToAge(
            DateTime? dob,
            DateTime? date,
            out int age)
        {
            bool validAge = false;
            age = 0;

            if (dob.HasValue && date.HasValue && date.Value != DateNotSet)
            {
                age = _ageCalculator.Calculate(dob.Value, date.Value);
                validAge = true;
            }

            return validAge;
        }
    }
}
