/*
 * Declares the read-only labels for a private medical insurance product. It covers actions, member
 * and policy numbers, dependant details, scheme features, underwriting type, outpatient limit and
 * spend, excess, hospital list and an UnavailableValue text.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Products
{
    public interface IPrivateMedicalInsuranceResources
    {
        string Claim { get; }
        string Help { get; }
        string PrivateHealthInsurance { get; }
        string MemberNumber { get; }
        string PolicyNumber { get; }
        string DependentMembers { get; }
        string DependantName { get; }
        string DependantDateOfBirth { get; }
        string SchemeFeatures { get; }
        /// <summary>
        /// Four detail members follow, one per underwriting type named, and the caller selects
        /// among them.
        /// </summary>
        string UnderwritingType { get; }
        string UnderwritingTypeContinuedMedicalExclusionDetail { get; }
        string UnderwritingTypeFullMedicalDetail { get; }
        string UnderwritingTypeMedicalHistoryDisregardDetail { get; }
        string UnderwritingTypeMoratoriumDetail { get; }
        string OutpatientLimit { get; }
        string OutpatientLimitDetail { get; }
        string OutpatientCurrentSpend { get; }
        string OutpatientCurrentSpendDetail { get; }
        string Excess { get; }
        string ExcessDetail { get; }
        string HospitalList { get; }
        string UnavailableValue { get; }
    }
}
