/*
 * Vehicle details held entirely as strings, including year, engine capacity and fuel type, so
 * values are stored as received with no parsing.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Products
{
    public class Vehicle
    {
        public string RegistrationNumber { get; set; }
        public string YearManufactured { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Body { get; set; }
        public string EngineCapacity { get; set; }
        public string GearBoxType { get; set; }
        public string FuelType { get; set; }
    }
}
