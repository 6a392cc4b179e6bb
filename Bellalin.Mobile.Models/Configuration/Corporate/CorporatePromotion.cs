using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Configuration.Corporate
{
    /// <summary>
    /// Represents a corporate promotion that is being run, such as Discounted Gym Partnership.
    /// </summary>
    [DataContract, ExcludeFromCodeCoverage]
    public sealed class CorporatePromotion
    {
        /// <summary>
        /// Gets or sets the type of promotion.
        /// </summary>
        [DataMember(Name = "type", IsRequired = true)]
        public CorporatePromotionType PromotionType { get; set; }
    }
}
