/*
 * Holds the vehicle list given at construction by reference, without copying or null checks.
 */
using System.Collections.Generic;

using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Behaviors.ReplaceVehicle
{
    public class VehicleLookupResult
    {
        public IList<Vehicle> Vehicles { get; }

        public VehicleLookupResult(IList<Vehicle> vehicles)
        {
            Vehicles = vehicles;
        }
    }
}
