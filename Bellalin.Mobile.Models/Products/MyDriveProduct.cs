/*
 * Holds whether a MyDrive score can be acquired before renewal, and an optional mileage cutoff
 * date.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class MyDriveProduct
    {
        public bool CanAcquireMyDriveScoreBeforeRenewal { get; set; }

        public DateTime? MyDriveMileageCutoff { get; set; }
    }
}
