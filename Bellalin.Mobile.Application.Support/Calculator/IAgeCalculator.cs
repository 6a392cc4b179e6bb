/*
 * Contract for computing an age from two dates and deriving a retirement date for a chosen age.
 */
using System;

namespace Bellalin.Mobile.Application.Support.Calculator
{
    public interface IAgeCalculator
    {
        int Calculate(DateTime dateOfBirth, DateTime currentDate);
        DateTime CalculateRetirementDate(DateTime currentRetirementDate, int currentAge, int selectedAge);
    }
}
