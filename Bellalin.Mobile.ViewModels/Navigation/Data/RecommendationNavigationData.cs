/*
 * Property bag holding a single creative identifier string.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public class RecommendationNavigationData
    {
        public string CreativeId { get; set; }
    }
}
