/*
 * Carries the requested new retirement date as a string for serialization as a required data
 * contract member; the value is set once through the constructor.
 */
namespace Bellalin.Mobile.Services.Pension.Retirement
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class ChangeRetirementDateRequest
    {
        [DataMember(IsRequired = true)]
        public string NewRetirementDate { get; }

        public ChangeRetirementDateRequest(string newRetirementDate)
        {
            NewRetirementDate = newRetirementDate;
        }
    }
}
