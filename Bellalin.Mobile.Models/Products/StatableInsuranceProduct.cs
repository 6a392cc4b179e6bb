namespace Bellalin.Mobile.Models.Products
{
    /// <summary>
    /// Provides the capability to define and track policy renewals for policies that renew on a term basis.
    /// </summary>
    public class StatableInsuranceProduct : RenewableInsuranceProduct
    {
        /// <summary>
        /// Paired with TenureTerm to track term-based renewals; neither value is checked against
        /// the other here.
        /// </summary>
        public PolicyRenewalState PolicyRenewalState { get; set; }
        public int TenureTerm { get; set; }

    }
}
