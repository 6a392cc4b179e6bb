/*
 * Carries the number of creatives to ask for, marked as a required member for serialization.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Recommendations.Retrieve
{
    [ExcludeFromCodeCoverage]
    public sealed class UserRecommendationsRequest
    {
        [DataMember(IsRequired = true)]
        public int CreativeCount { get; set; }
    }
}
