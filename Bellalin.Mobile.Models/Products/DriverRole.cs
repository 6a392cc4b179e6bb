/*
 * Links a driver to a vehicle by integer ids and names the role as text.
 */
using System;

namespace Bellalin.Mobile.Models.Products
{
    public class DriverRole
    {
        public int DriverId { get; set; }

        public int VehicleId { get; set; }

        public String Role { get; set; }
    }
}
