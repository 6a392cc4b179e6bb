/*
 * Holds the vehicles found by a lookup behind a read-only property. The list is stored exactly as
 * passed, so a null or empty list reaches callers unchanged.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Services.Motor.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class VehicleLookupResult
    {
        public IList<Vehicle> Vehicles { get; }

        public VehicleLookupResult(IList<Vehicle> vehicles)
        {
            this.Vehicles = vehicles;
        }
    }
}
