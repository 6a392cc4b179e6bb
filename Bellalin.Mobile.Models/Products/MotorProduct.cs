/*
 * Extends the statable insurance product for motor policies with lists of insured vehicles,
 * drivers and the roles that link drivers to vehicles.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Models.Products
{
    public class MotorProduct : StatableInsuranceProduct
    {
        public IList<InsuredVehicle> InsuredVehicles { get; set; }

        public IList<Driver> Drivers { get; set; }

        public IList<DriverRole> DriverRoles { get; set; }
    }
}
