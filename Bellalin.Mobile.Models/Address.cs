/*
 * Holds a postal address with value equality over all eleven of its properties, plus a one-line
 * display form. Equals(object), the == and != operators and GetHashCode all use the same
 * field-by-field comparison, so two separate instances with the same values are equal and hash
 * alike.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Mobile.Models
{
    public class Address
    {
        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string AddressLine3 { get; set; }

        public string AddressLine4 { get; set; }

        public string Town { get; set; }

        public string County { get; set; }

        public string City { get; set; }

        public string PostalTownCity { get; set; }

        public string Postcode { get; set; }

        public string Country { get; set; }

        public bool IsSameAsPolicyHolder { get; set; }

        /// <summary>
        /// Gives true for the same reference, or for another object whose runtime type is exactly
        /// Address. Null, other types and classes derived from Address give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var areEqual = false;
            if (obj != null)
            {
                if (ReferenceEquals(this, obj))
                {
                    areEqual = true;
                }
                else if (obj.GetType() == typeof(Address))
                {
                    areEqual = Equals((Address)obj);
                }
            }

            return areEqual;
        }

        /// <summary>
        /// Mixes the same eleven properties that Equals compares, so equal addresses always hash
        /// equally. All properties are settable, so an address changed after being used as a hash
        /// key will no longer be found.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = new System.HashCode();
            hashCode.Add(AddressLine1);
            hashCode.Add(AddressLine2);
            hashCode.Add(AddressLine3);
            hashCode.Add(AddressLine4);
            hashCode.Add(Town);
            hashCode.Add(County);
            hashCode.Add(City);
            hashCode.Add(PostalTownCity);
            hashCode.Add(Postcode);
            hashCode.Add(Country);
            hashCode.Add(IsSameAsPolicyHolder);
            return hashCode.ToHashCode();
        }

        /// <summary>
        /// With two Address arguments this binds to the static object.Equals. That returns true
        /// when both are null, false when only one is, and otherwise calls the override above.
        /// </summary>
        public static bool operator ==(Address address, Address otherAddress) => Equals(address, otherAddress);

        public static bool operator !=(Address address, Address otherAddress) => !Equals(address, otherAddress);

        /// <summary>
        /// Joins AddressLine1, AddressLine2, PostalTownCity and County with ", " and drops null or
        /// blank parts. For example, "1 High St", null, "Leeds", " " gives "1 High St, Leeds", and
        /// four blanks give an empty string.
        /// </summary>
        public string ToShortVersion()
        {
            var addresses = new List<string>
            {
                AddressLine1,
                AddressLine2,
                PostalTownCity,
                County
            };
            return string.Join(", ", addresses.Where(a => !string.IsNullOrWhiteSpace(a)));
        }

        /// <summary>
        /// String == is ordinal and case-sensitive and treats two nulls as equal, so "Leeds" and
        /// "LEEDS" differ. This overload is reached only after the null and type checks in
        /// Equals(object).
        /// </summary>
        protected bool Equals(Address otherAddress) => AddressLine1 == otherAddress.AddressLine1 &&
                                                       AddressLine2 == otherAddress.AddressLine2 &&
                                                       AddressLine3 == otherAddress.AddressLine3 &&
                                                       AddressLine4 == otherAddress.AddressLine4 &&
                                                       Town == otherAddress.Town &&
                                                       County == otherAddress.County &&
                                                       City == otherAddress.City &&
                                                       PostalTownCity == otherAddress.PostalTownCity &&
                                                       Postcode == otherAddress.Postcode &&
                                                       Country == otherAddress.Country &&
                                                       IsSameAsPolicyHolder == otherAddress.IsSameAsPolicyHolder;
    }
}
