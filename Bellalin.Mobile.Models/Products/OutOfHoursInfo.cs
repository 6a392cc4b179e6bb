/*
 * Carries three strings, a message, its details and an availability text, which Product holds as
 * its OutOfHoursInfo.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Products
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class OutOfHoursInfo
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Details { get; set; }

        /// <summary>
        /// Availability.
        /// </summary>
        [DataMember]
        public string Availability { get; set; }
    }
}
