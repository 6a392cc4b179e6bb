/*
 * Expresses a time saving as decimal years and months, held by PensionProduct.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Products
{
    [ExcludeFromCodeCoverage]
    public class PensionTimeSaving
    {
        public decimal Years { get; set; }

        public decimal Months { get; set; }
    }
}
