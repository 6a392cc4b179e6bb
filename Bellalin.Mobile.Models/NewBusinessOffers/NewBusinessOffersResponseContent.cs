/*
 * Serialized response whose offers sit one level down inside a Content object; the public
 * NewBusinessOffers property flattens that nesting for callers.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.Models.NewBusinessOffers
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class NewBusinessOffersResponseContent
    {
        /// <summary>
        /// Reading returns null when Content is absent; writing always replaces Content with a
        /// fresh wrapper around the given list.
        /// </summary>
        public IList<Recommendation> NewBusinessOffers
        {
            get => Content?.Offers;
            set => Content = new NewBusinessOffersContent() { Offers = value };
        }

        [DataMember(Name = "Content")]
        protected NewBusinessOffersContent Content { get; set; }

        public class NewBusinessOffersContent
        {
            [DataMember(Name = "offers")]
            public IList<Recommendation> Offers { get; set; }
        }
    }
}
