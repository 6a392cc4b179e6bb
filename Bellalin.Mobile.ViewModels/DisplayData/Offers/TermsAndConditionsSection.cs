/*
 * Carries the title and terms text of an offer's terms and conditions section.
 */
namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    using System.Diagnostics.CodeAnalysis;

    [ExcludeFromCodeCoverage]
    public sealed class TermsAndConditionsSection
    {
        public string Title { get; set; }
        public string Terms { get; set; }
    }
}
