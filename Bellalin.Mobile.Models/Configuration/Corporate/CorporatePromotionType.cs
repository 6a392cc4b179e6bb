namespace Bellalin.Mobile.Models.Configuration.Corporate
{
    /// <summary>
    /// Defines a list of corporate promotions that are now being run.
    /// </summary>
    public enum CorporatePromotionType
    {
        /// <summary>
        /// The default value, when there is no selection.
        /// </summary>
        Unknown,

        /// <summary>
        /// The Discounted Gym Partnership promotion.
        /// </summary>
        Dgp,

        /// <summary>
        /// The Wellbeing Essentials promotion.
        /// </summary>
        Wel,
        DigitalGp = Dgp,
        Wellbeing = Wel
    }
}
