/*
 * Protection product kinds with Unknown at zero, numbered in declaration order and with no
 * aliases.
 */
namespace Bellalin.Mobile.Models.Products
{
    public enum ProtectionType
    {
        Unknown,
        IncomeProtection,
        FamilyProtection,
        HeritageProtectionDpaFull,
        HealthcareProtection,
        LifeInsurance,
        NonAlpsIncomeProtection,
        AlpsCriticalIllness,
        AlpsLifeInsurance,
        AlpsIncomeProtection,
        AlpsSimpleLifeInsurance,
        AlpsQuoteMeHappyCriticalIllness,
        AlpsQuoteMeHappyLifeInsurance,
        /// <summary>
        /// Alps is 13 and CriticalIllness 16; inserting a member earlier renumbers every later one,
        /// so stored integers would change meaning.
        /// </summary>
        Alps,
        AlpsInsuranceCover,
        AlpsInsuranceCoverCritical,
        CriticalIllness,
        CriticalIllnessPremium,
        Life,
        PhiCriticalIllness,
        PhiCriticalIllnessWithDeath,
        PhiFamilyCriticalIllness,
        PhiHospital,
        PhiLifeTerm,
        PhiTermWithDeath,
        QuoteMeHappy,
        SimpleLifeInsurance
    }
}
