/*
 * Enumeration whose default is Unknown; only ThirdPartyFireAndTheft gets a custom serialized text.
 */
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products.BellalinOnline
{
    public enum BellalinOnlineMotorCoverType
    {
        Unknown,
        Comprehensive,
        /// <summary>
        /// Serializers that honour EnumMember write and read this text instead of the member name.
        /// </summary>
        [EnumMember(Value="Third party, fire & theft")]
        ThirdPartyFireAndTheft
    }
}
