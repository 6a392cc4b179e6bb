/*
 * Data contract carrying the account number and sort code to be validated. Both members are marked
 * IsRequired, so deserializing with the data contract serializer fails when either is absent. The
 * constructor sets both values, and the setters stay public.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.SinglePayments.Validation
{
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1214:ReadonlyFieldsMustAppearBeforeNonReadonlyFields", Justification = "Reviewed. Suppression is OK here.")]
    [DataContract]
    [ExcludeFromCodeCoverage]
    public class ValidateBankAccountDetailsRequest
    {
        /// <summary>
        /// IsRequired makes this member mandatory when a payload is deserialized into this type.
        /// </summary>
        [DataMember(IsRequired = true)]
        public String AccountNumber { get; set; }

        [DataMember(IsRequired = true)]
        public string SortCode { get; set; }

        public ValidateBankAccountDetailsRequest(String accountNumber, string sortCode)
        {
            AccountNumber = accountNumber;
            SortCode = sortCode;
        }
    }
}
