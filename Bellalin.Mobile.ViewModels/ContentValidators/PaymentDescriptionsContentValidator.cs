/*
 * Accepts payment descriptions content only when both the caveat list and the fund risk level list
 * are present and non-empty and their entries pass. Caveats are checked against the enum rather
 * than against the list. Each Caveats value except Unknown needs at least one entry with content,
 * so content that lacks an entry for any defined value fails.
 */
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Services.Content;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.ContentValidators
{
    public class PaymentDescriptionsContentValidator : IContentValidator<PaymentDescriptionsContent>
    {
        public bool Validate(PaymentDescriptionsContent content)
            => content?.Content != null
               && content.Content.CaveatDescriptions.IsNotNullOrEmpty()
               && content.Content.FundRiskLevelsDescriptions.IsNotNullOrEmpty()
               && ValidateCaveatDescriptions(content.Content.CaveatDescriptions)
               && ValidateRiskLevelDescriptions(content.Content.FundRiskLevelsDescriptions);

        private bool ValidateRiskLevelDescriptions(IList<RiskLevelDescription> contentRiskLevelDescriptions)
        {
            // A risk score of zero passes; an entry fails only when its score is negative or its
            // content is empty.
            return !contentRiskLevelDescriptions.Any(x => x.RiskScore < 0 || x.Content.IsNullOrEmpty());
        }

        private bool ValidateCaveatDescriptions(IList<CaveatDescription> contentCaveatDescriptions)
        {
            bool result = true;

            foreach (Caveats caveat in Enum.GetValues(typeof(Caveats)))
            {
                // Several entries for the same caveat are allowed, as long as one of them has
                // content. The loop stops at the first caveat that has none.
                if (caveat != Caveats.Unknown && !contentCaveatDescriptions.Any(x => x.Caveat == caveat && x.Content.IsNotNullOrEmpty()))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }
    }
}
