/*
 * Derives a CompletionState from a MyDriveProduct, current and target miles and days, and a
 * current date the caller passes in.
 */
using System;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Behaviors.MyDrive.Data
{
    public interface ICompletionStateCalculator
    {
        CompletionState GetState(
             MyDriveProduct product,
            int currentMiles,
            int currentDays,
            DateTime currentDate,
            int targetMiles,
            int targetDays);
    }
}
