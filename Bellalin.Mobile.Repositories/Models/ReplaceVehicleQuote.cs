/*
 * Holds the working state of a vehicle replacement quote: the policy, the current registration,
 * the returned vehicles and the one selected, and the current and new instalment and premium
 * figures. The result appears as the quoted vehicle and the new motor product.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Products;

namespace Bellalin.Mobile.Repositories.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class ReplaceVehicleQuote
    {
        public string QuoteSequenceNumber { get; set; }
        
        public string PolicyNumber { get; set; }

        public string DateOfChange { get; set; }

        public string CurrentRegistrationNumber { get; set; }

        public IList<Vehicle> ReturnedVehicles { get; set; }

        public Vehicle SelectedVehicle { get; set; }

        public string ValueOfVehicle { get; set; }

        public string CurrentInstallment { get; set; }

        public string NewInstallment { get; set; }

        public string CurrentPremium { get; set; }

        public string NewPremium { get; set; }

        /// <summary>
        /// Unlike the premium and instalment figures, which are strings, the change in premium is a
        /// decimal.
        /// </summary>
        public decimal ChangeInPremium { get; set; }

        public InsuredVehicle QuotedVehicle { get; set; }

        public MotorProduct NewMotorProduct { get; set; }
    }
}
