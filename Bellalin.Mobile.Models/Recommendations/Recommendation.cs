/*
 * Holds a recommendation card as a data contract serialized under its property names. It nests a
 * Context, lists of Discount, Detail and UserAction, and one TermsAndConditions.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Recommendations
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class Recommendation
    {
        [DataMember]
        public Context Context { get; set; }

        [DataMember]
        public string CreativeId { get; set; }

        [DataMember]
        public string HeaderImageName { get; set; }

        [DataMember]
        public string IconImageName { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Group { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string Summary { get; set; }

        /// <summary>
        /// A string rather than a number, separate from the Discounts list. Nothing here keeps the
        /// two consistent.
        /// </summary>
        [DataMember]
        public string DiscountAmount { get; set; }

        [DataMember]
        public string PreviewImageName { get; set; }

        [DataMember]
        public string PageTag { get; set; }

        [DataMember]
        public string ActionTag { get; set; }

        [DataMember]
        public IList<Discount> Discounts { get; set; }

        [DataMember]
        public IList<Detail> Details { get; set; }

        [DataMember]
        public TermsAndConditions Terms { get; set; }

        [DataMember]
        public IList<UserAction> Actions { get; set; }
    }
}
