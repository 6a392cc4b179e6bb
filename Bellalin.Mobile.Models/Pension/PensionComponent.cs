/*
 * Immutable breakdown of what was paid into a pension: employer, net, other, tax relief and gross
 * AVC amounts, each set once by the constructor.
 */
using System.Net.Mail;

namespace Bellalin.Mobile.Models.Pension
{
    public class PensionComponent
    {
        public decimal EmployerPaidIn { get; }

        public decimal NetPaidIn { get; }

        public decimal Other { get; }

        public decimal TaxRelief { get; }
        
        public decimal GrossAvcPaidIn { get; }

        /// <summary>
        /// Computes no total and does no validation; negative values are stored as given.
        /// </summary>
        public PensionComponent(
            decimal employerPaidIn,
            decimal netPaidIn,
            decimal other,
            decimal taxRelief,
            decimal grossAvcPaidIn)
        {
            EmployerPaidIn = employerPaidIn;
            NetPaidIn = netPaidIn;
            Other = other;
            TaxRelief = taxRelief;
            GrossAvcPaidIn = grossAvcPaidIn;
        }
    }
}
