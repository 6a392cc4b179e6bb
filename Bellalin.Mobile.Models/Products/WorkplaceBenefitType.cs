namespace Bellalin.Mobile.Models.Products
{
    /// <summary>
    /// Shares Dgp and Wel with CorporatePromotionType, and adds Fwel, which that enum does not
    /// have.
    /// </summary>
    public enum WorkplaceBenefitType
    {
        Unknown,

        /// <summary>
        /// Discounted Gym Partnership.
        /// </summary>
        Dgp,

        /// <summary>
        /// Wellbeing Essentials.
        /// </summary>
        Wel,

        /// <summary>
        /// Financial Wellbeing Essentials.
        /// </summary>
        Fwel
    }
}
