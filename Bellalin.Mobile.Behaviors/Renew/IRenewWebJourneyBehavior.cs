using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Renew
{
    /// <summary>
    /// Interface for generating web journey links that take the user into an online
    /// Renew product e.g. Pet or Health
    /// </summary>
    public interface IRenewWebJourneyBehavior
    {
        /// <summary>
        /// Builds the renew journey link from the secure policy number and the campaign and source
        /// codes.
        /// </summary>
        Task<Uri> GenerateRenewJourneyUri(string path, string securePolicyNumber, string campaignCode, string sourceCode);
    }
}
