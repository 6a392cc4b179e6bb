/*
 * Immutable beneficiary record with value equality. The percentage is normalised to a whole-number
 * string when it is set, and Equals compares every field, comparing the percentage as a parsed
 * decimal. GetHashCode leaves the percentage out, so two records that Equals treats as equal still
 * hash alike. The date of birth is read and written as day/month/year text through a nested
 * converter.
 */
using Bellalin.Mobile.Models.Json;
using Newtonsoft.Json;
using System;
using Newtonsoft.Json.Converters;

namespace Bellalin.Mobile.Models.Pension
{
    [Serializable]
    public class Beneficiaries
    {
        /// <summary>
        /// Day-first pattern passed to the nested converter, so 25 December 1980 is written as
        /// "25/12/1980".
        /// </summary>
        private const string CustomDateTimeFormat = "dd/MM/yyyy";
        private const string NoDecimalPlacesFormat = "N0";

        private string _percentageOfBeneficiary;

        /// <summary>
        /// Exists so the JsonConverter attribute can pass the format string in as a constructor
        /// argument.
        /// </summary>
        private class CustomDateTimeConverter : IsoDateTimeConverter
        {
            public CustomDateTimeConverter(string dateTimeFormat)
            {
                DateTimeFormat = dateTimeFormat;
            }
        }

        public string Title { get; }

        public string FirstName { get; }

        public string LastName { get; }

        public string Name { get; }

        public int? Age { get; }

        public string PercentageOfBeneficiary
        {
            get { return _percentageOfBeneficiary; }
            // Parses with ParsePercentage and formats with N0, both in the current culture, so
            // "12.7" is stored as "13" and null or unparseable text as "0".
            set { _percentageOfBeneficiary = ParsePercentage(value).ToString(NoDecimalPlacesFormat); }
        }

        public string RelationshipToPolicyHolder { get; }

        [JsonConverter(typeof(CustomDateTimeConverter), CustomDateTimeFormat)]
        public DateTime? DateOfBirth { get; }

        public Address PostalAddress { get; }

        public Beneficiaries(
            string title,
            string name,
            int? age,
            string percentageOfBeneficiary,
            string relationshipToPolicyHolder,
            DateTime? dateOfBirth,
            Address postalAddress,
            string firstName = null,
            string lastName = null)
        {
            Title = title;
            Name = name;
            Age = age;
            // Goes through the property setter, so the constructor argument is normalised as well.
            PercentageOfBeneficiary = percentageOfBeneficiary;
            RelationshipToPolicyHolder = relationshipToPolicyHolder;
            DateOfBirth = dateOfBirth;
            PostalAddress = postalAddress;
            FirstName = firstName;
            LastName = lastName;
        }

        /// <summary>
        /// Static object.Equals handles null on either side before it calls the override.
        /// </summary>
        public static bool operator ==(Beneficiaries beneficiaries, Beneficiaries otherBeneficiaries) => Equals(beneficiaries, otherBeneficiaries);
        public static bool operator !=(Beneficiaries beneficiaries, Beneficiaries otherBeneficiaries) => !Equals(beneficiaries, otherBeneficiaries);

        public override bool Equals(object obj)
        {
            var isEqual = false;

            if (obj != null)
            {
                if (ReferenceEquals(this, obj))
                {
                    isEqual = true;
                }
                else if (obj.GetType() == typeof(Beneficiaries))
                {
                    isEqual = Equals((Beneficiaries)obj);
                }
            }

            return isEqual;
        }

        /// <summary>
        /// The percentage is left out so that records the decimal comparison treats as equal cannot
        /// hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = new System.HashCode();

            hashCode.Add(Title);
            hashCode.Add(FirstName);
            hashCode.Add(LastName);
            hashCode.Add(Name);
            hashCode.Add(Age);
            hashCode.Add(RelationshipToPolicyHolder);
            hashCode.Add(DateOfBirth);
            hashCode.Add(PostalAddress);

            return hashCode.ToHashCode();
        }

        protected bool Equals(Beneficiaries otherBeneficiaries)
        {
            return Title == otherBeneficiaries.Title &&
                   FirstName == otherBeneficiaries.FirstName &&
                   LastName == otherBeneficiaries.LastName &&
                   Name == otherBeneficiaries.Name &&
                   Age == otherBeneficiaries.Age &&
                   RelationshipToPolicyHolder == otherBeneficiaries.RelationshipToPolicyHolder &&
                   DateOfBirth == otherBeneficiaries.DateOfBirth &&
                   PostalAddress == otherBeneficiaries.PostalAddress &&
                   ParsePercentage(PercentageOfBeneficiary)
                       .Equals(ParsePercentage(otherBeneficiaries.PercentageOfBeneficiary));
        }

        private static decimal ParsePercentage(string percentage)
        {
            // The TryParse result is ignored; on failure the out value is 0.
            decimal.TryParse(percentage, out var parsedPercentage);
            return parsedPercentage;
        }
    }
}
