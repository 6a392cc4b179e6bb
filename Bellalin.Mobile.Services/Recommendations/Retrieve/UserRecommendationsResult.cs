/*
 * Is what callers of the recommendations service get back: eligibilities and two recommendation
 * lists, the same list instances as the mapped response, already HTML-decoded.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.Services.Recommendations.Retrieve
{
    [ExcludeFromCodeCoverage]
    public sealed class UserRecommendationsResult
    {
        public IList<Eligibility> Eligibilities { get; set; }
        
        public IList<Recommendation> Recommendations { get; set; }

        public IList<Recommendation> InTheMarketRecommendations { get; set; }
    }
}
