/*
 * Describes one vehicle on a motor policy: its id, description and registration, cover type,
 * usage, garaging and mileage as text, add-on cover descriptions, Ncd years and cover details,
 * excesses and tier.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Models.Products
{
    public class InsuredVehicle
    {
        public string VehicleId { get; set; }

        public string Description { get; set; }

        public string Registration { get; set; }

        public MotorCoverType CoverType { get; set; }

        public String Usage { get; set; }

        public string GaragingLocation { get; set; }

        /// <summary>
        /// Mileage is kept as a string, so nothing here checks it or does arithmetic on it.
        /// </summary>
        public string Mileage { get; set; }

        public List<String> AddOnCoverDescriptions { get; set; }

        public string YearsOfNcd { get; set; }

        public string NcdCover { get; set; }

        public int NcdCoverVersion { get; set; }

        public List<Excess> Excesses { get; set; }

        public Tier Tier { get; set; }
    }
}
