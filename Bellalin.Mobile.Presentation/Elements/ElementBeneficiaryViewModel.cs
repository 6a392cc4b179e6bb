/*
 * Immutable display record for one beneficiary; name, relationship, date of birth, address and
 * share are all strings, so any formatting happens before construction. Margins are optional and
 * null by default.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementBeneficiaryViewModel : ElementViewModel
    {
        public string Name { get; }
        public string Relationship { get; }
        public string DateOfBirth { get; }
        public string Address { get; }
        /// <summary>
        /// Held as text, not a number, so no share arithmetic happens here.
        /// </summary>
        public string Share { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementBeneficiaryViewModel(string name, string relationship, string dateOfBirth, string address, string share, ElementMargins? margins = null)
        {
            Name = name;
            Relationship = relationship;
            DateOfBirth = dateOfBirth;
            Address = address;
            Share = share;
            ElementMargins = margins;
        }
    }
}
