/*
 * Description text for one risk score, using the same int type as Risk.RiskScore so the two can be
 * matched; both members are required.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Models.Pension
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class RiskLevelDescription
    {
        [DataMember(IsRequired = true)]
        public int RiskScore { get; }

        [DataMember(IsRequired = true)]
        public string Content { get; }

        public RiskLevelDescription(int riskScore, string content)
        {
            RiskScore = riskScore;
            Content = content;
        }
    }
}
