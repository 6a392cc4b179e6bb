/*
 * Decides where a MyDrive product stands on earning a score: TooEarly if the product cannot get
 * one before renewal, TooLate once a mileage cutoff exists and has arrived, otherwise Complete or
 * Incomplete.
 */
using System;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public class CompletionStateCalculator : ICompletionStateCalculator
    {
        public CompletionState GetState(MyDriveProduct product, int currentMiles, int currentDays, DateTime currentDate, int targetMiles, int targetDays)
        {
            if (!product.CanAcquireMyDriveScoreBeforeRenewal)
            {
                return CompletionState.TooEarly;
            }

            // A cutoff equal to currentDate already counts as too late.
            if (product.MyDriveMileageCutoff.HasValue && product.MyDriveMileageCutoff.Value <= currentDate)
            {
                return CompletionState.TooLate;
            }

            return currentDays >= targetDays && currentMiles >= targetMiles ? CompletionState.Complete : CompletionState.Incomplete;
        }
    }
}
