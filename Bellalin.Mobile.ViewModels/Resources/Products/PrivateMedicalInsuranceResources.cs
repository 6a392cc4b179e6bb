/*
 * Gathers the private medical insurance detail text behind IPrivateMedicalInsuranceResources from
 * three string classes: shared labels come from CommonDetailStrings, the product name from
 * ProductStrings, and health-specific text from HealthInsuranceDetailStrings. Each property reads
 * its entry on every get and holds no state.
 */
using Bellalin.Mobile.ViewModels.Support.Products.Cards;

namespace Bellalin.Mobile.ViewModels.Resources.Products
{
    public class PrivateMedicalInsuranceResources : IPrivateMedicalInsuranceResources
    {
        public string Claim => CommonDetailStrings.Claim;
        public string Help => CommonDetailStrings.Help;
        /// <summary>
        /// The product name is read from ProductStrings rather than the health detail strings, so
        /// its text is edited there.
        /// </summary>
        public string PrivateHealthInsurance => ProductStrings.PrivateHealthInsurance;
        public string MemberNumber => HealthInsuranceDetailStrings.MemberNumber;
        public string PolicyNumber => CommonDetailStrings.PolicyNumber;
        public string DependentMembers => HealthInsuranceDetailStrings.DependentMembers;
        public string DependantName => HealthInsuranceDetailStrings.DependantName;
        public string DependantDateOfBirth => HealthInsuranceDetailStrings.DependantDateOfBirth;
        public string SchemeFeatures => HealthInsuranceDetailStrings.SchemeFeatures;
        public string UnderwritingType => HealthInsuranceDetailStrings.UnderwritingType;
        /// <summary>
        /// There is one detail text for each underwriting type, and this class does no mapping from
        /// a policy's type to any of them.
        /// </summary>
        public string UnderwritingTypeContinuedMedicalExclusionDetail => HealthInsuranceDetailStrings.UnderwritingTypeContinuedMedicalExclusionDetail;
        public string UnderwritingTypeFullMedicalDetail => HealthInsuranceDetailStrings.UnderwritingTypeFullMedicalDetail;
        public string UnderwritingTypeMedicalHistoryDisregardDetail => HealthInsuranceDetailStrings.UnderwritingTypeMedicalHistoryDisregardDetail;
        public string UnderwritingTypeMoratoriumDetail => HealthInsuranceDetailStrings.UnderwritingTypeMoratoriumDetail;
        public string OutpatientLimit => HealthInsuranceDetailStrings.OutpatientLimit;
        public string OutpatientLimitDetail => HealthInsuranceDetailStrings.OutpatientLimitDetail;
        public string OutpatientCurrentSpend => HealthInsuranceDetailStrings.OutpatientCurrentSpend;
        public string OutpatientCurrentSpendDetail => HealthInsuranceDetailStrings.OutpatientCurrentSpendDetail;
        /// <summary>
        /// Excess takes the shared label while its detail text is health-specific, so the two are
        /// edited in different string classes.
        /// </summary>
        public string Excess => CommonDetailStrings.Excess;
        public string ExcessDetail => HealthInsuranceDetailStrings.ExcessDetail;
        public string HospitalList => HealthInsuranceDetailStrings.HospitalList;
        /// <summary>
        /// The property name adds Value; the key it reads is Unavailable in CommonDetailStrings.
        /// </summary>
        public string UnavailableValue => CommonDetailStrings.Unavailable;
    }
}
