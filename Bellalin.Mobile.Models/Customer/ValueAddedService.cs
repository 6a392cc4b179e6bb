/*
 * Describes one value-added service: its name, reference, status, employer name and employer code.
 * Its start and end dates may each be null.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Customer
{
    [ExcludeFromCodeCoverage]
    public sealed class ValueAddedService
    {
        public string Name { get; set; }
        public string Reference { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public ValueAddedServiceStatus Status { get; set; }
        public string EmployerName { get; set; }
        public string EmployerCode { get; set; }
    }
}
