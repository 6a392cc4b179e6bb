/*
 * Collects quotes of any subtype with their retrieval state and the principal policy holder;
 * nothing initializes Quotes, so it starts null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.NewBusinessQuotes
{
    public class NewBusinessQuotes
    {
        public IList<NewBusinessQuote> Quotes { get; set; }

        public NewBusinessQuotesRetrievalState RetrievalState { get; set; }

        public PrincipalPolicyHolder PrincipalPolicyHolder { get; set; }
    }
}
