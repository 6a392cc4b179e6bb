/*
 * Gathers what a product premium block shows: intro text, a card status indicator, the premium and
 * frequency texts, and a links view model for extra information, with optional margins.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Presentation.Elements.Cards;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementProductPremiumViewModel : ElementViewModel
    {
        public string Intro { get; }
        public ElementCardStatusIndicatorViewModel Status { get; }
        public string Premium { get; }
        public string Frequency { get; }
        public ElementLinksViewModel InfoWithLinks { get; }
        /// <summary>
        /// False unless the caller passes true. Like every other property here, it cannot change
        /// after construction.
        /// </summary>
        public bool IsEmphasized { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementProductPremiumViewModel(string intro, ElementCardStatusIndicatorViewModel status, string premium, string frequency, ElementLinksViewModel infoWithLinks, bool isEmphasized = false, ElementMargins? elementMargins = null)
        {
            Intro = intro;
            Status = status;
            Premium = premium;
            Frequency = frequency;
            InfoWithLinks = infoWithLinks;
            IsEmphasized = isEmphasized;
            ElementMargins = elementMargins;
        }
    }
}
