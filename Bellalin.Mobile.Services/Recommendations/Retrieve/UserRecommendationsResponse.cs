/*
 * Holds the deserialized body of the recommendations call: eligibilities and two recommendation
 * lists. A list missing from the payload stays null, and the mapper replaces a missing
 * in-the-market list.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Recommendations;

namespace Bellalin.Mobile.Services.Recommendations.Retrieve
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class UserRecommendationsResponse
    {
        [DataMember] public IList<Eligibility> Eligibilities { get; set; }

        [DataMember] public IList<Recommendation> Recommendations { get; set; }

        [DataMember] public IList<Recommendation> InTheMarketRecommendations { get; set; }
    }
}
