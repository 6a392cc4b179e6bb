/*
 * Computes whole-year ages and moves a retirement date when a different retirement age is chosen.
 */
using System;

namespace Bellalin.Mobile.Application.Support.Calculator
{
    public class AgeCalculator : IAgeCalculator
    {
        public int Calculate(DateTime dateOfBirth, DateTime currentDate)
        {
            var age = currentDate.Year - dateOfBirth.Year;

            // Takes one off when this year's birthday is still ahead. Someone born in June is 23,
            // not 24, on the day before their birthday 24 years later.
            if (dateOfBirth.Date > currentDate.Date.AddYears(-age))
            {
                age--;
            }

            return age;
        }

        /// <summary>
        /// Retirement age 67 with 65 selected gives a difference of 2, moving the date two years
        /// earlier.
        /// </summary>
        public DateTime CalculateRetirementDate(DateTime currentRetirementDate, int currentRetirementAge, int selectedAge)
        {
            var yearsToRetiredAgeDifference = currentRetirementAge - selectedAge;
            return currentRetirementDate.Date.AddYears(-yearsToRetiredAgeDifference);
        }
    }
}
