/*
 * Holds what one offer needs for display: text, image names, tracking tags, the command run on
 * selection, and optional discount, detail, terms and action sections that stay null unless the
 * creator fills them.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Application.Support.Async.Command;

    [ExcludeFromCodeCoverage]
    public sealed class RecommendedOffer
    {
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Parsed from the recommendation's Group. The OfferCategory string below is copied from
        /// its Category instead, so the two can differ.
        /// </summary>
        public OfferCategory Category { get; set; }
        public string OfferCategory { get; set; }
        public string Summary { get; set; }
        public string DiscountAmount { get; set; }
        public string PreviewImageName { get; set; }
        public string HeaderImageName { get; set; }
        public string IconImageName { get; set; }
        public string PageTag { get; set; }
        public string ActionTag { get; set; }
        public IAsyncCommand OfferSelectedCommand { get; set; }
        public IList<DiscountSection> DiscountSections { get; set; }
        public IList<BufferSection> BufferSections { get; set; }
        public TermsAndConditionsSection TermsAndConditionsSection { get; set; }
        public IList<BufferUserAction> BufferUserActions { get; set; }
    }
}
