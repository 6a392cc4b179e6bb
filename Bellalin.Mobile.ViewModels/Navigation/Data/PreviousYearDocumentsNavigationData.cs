/*
 * Property bag of a list of policy documents with an identifier, a secure policy number and a year
 * held as a string.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Customer;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public class PreviousYearDocumentsNavigationData
    {
        public IList<PolicyDocument> Documents { get; set; }

        public string Identifier { get; set; }

        public string SecurePolicyNumber { get; set; }

        public string Year { get; set; }
    }
}
