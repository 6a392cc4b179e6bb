/*
 * Names product kinds as string constants and groups them into sets for membership tests.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models
{
    [ExcludeFromCodeCoverage]
    public static class ProductType
    {
        public const string Unknown = "Unknown";
        public const string Pension = "Pension";
        public const string SubPension = "SubPension";
        public const string IncomeDrawdown = "IncomeDrawdown";
        public const string Annuity = "Annuity";
        public const string BPAnnuity = "BPAnnuity";
        public const string EquityRelease = "EquityRelease";
        public const string HeritagePension = "HeritagePension";
        public const string Home = "Home";
        public const string Motor = "Motor";
        public const string Travel = "Travel";
        /// <summary>
        /// The string value here is "HomeRepair", not the member name, so matching against incoming
        /// data must use this constant.
        /// </summary>
        public const string Response = "HomeRepair";
        public const string HeritageProtectionDpaFull = "HeritageProtectionDpaFull";
        public const string PrivateMedicalInsurance = "PrivateMedicalInsurance";
        public const string Protection = "Protection";
        public const string ProtectionV2 = "ProtectionV2";
        public const string LifeProtection = "LifeProtection";
        /// <summary>
        /// Holds the same string as LifeProtection, so the two constants cannot be told apart at
        /// runtime.
        /// </summary>
        public const string AlpsProtection = "LifeProtection";
        public const string CriticalIllness = "CriticalIllness";
        public const string IncomeProtection = "IncomeProtection";
        public const string Breakdown = "Breakdown";
        public const string Pet = "Pet";
        public const string DistinctMotor = "DistinctMotor";
        public const string DistinctHome = "DistinctHome";
        public const string Motorcycle = "Motorcycle";
        public const string CorporateMedicalInsurance = "CorporateMedicalInsurance";
        public const string HealthcareProtection = "HealthcareProtection";
        public const string HealthcareFamilyEssentials = "FamilyEssentials";
        public const string HealthcareCancerEssentials = "CancerEssentials";
        public const string HealthcarePhysioEssentials = "PhysioEssentials";
        public const string ParentLifeCover = "ParentLifeCover";
        public const string AccidentalDeath = "AccidentalDeath";
        public const string HospitalCashPlan = "HospitalCashPlan";
        public const string TotsToTeens = "TotsToTeens";
        public const string AccidentalPermanentInjury = "AccidentalPermanentInjury";
        public const string FamilyProtection = "FamilyProtection";
        public const string FamilyPersonalAccident = "FamilyPersonalAccident";

        /// <summary>
        /// This value contains a space, unlike the neighbouring values, so a comparison must match
        /// it exactly.
        /// </summary>
        public const string InvestmentAccount = "Investment Account";
        public const string GeneralInvestmentAccount = "GeneralInvestmentAccount";
        public const string HeritageEndowment = "HeritageEndowment";
        public const string Endowment = "Endowment";
        public const string Sipp = "SIPP";
        public const string StocksAndSharesIsa = "StocksAndSharesISA";
        public const string InvestmentBond = "InvestmentBond";

        public const string FLAnnuity = "FLAnnuity";
        public const string FLEndowment = "FLEndowment";
        public const string FLInvestmentBond = "FLInvestmentBond";
        public const string FLPension = "FLPension";
        public const string FLProtection = "FLProtection";
        public const string FLPureProtection = "FLPureProtection";
        public const string FLSavingsWholeOfLife = "FLSavingsWholeOfLife";
        public const string FLWholeOfLife = "FLWholeOfLife";
        public const string FLStocksAndSharesISA = "FLStocksAndSharesISA";
        public const string PureProtection = "PureProtection";
        public const string WholeOfLife = "WholeOfLife";

        /// <summary>
        /// Investment products. Sipp's value is the upper-case "SIPP".
        /// </summary>
        public static readonly ISet<string> InvestmentProductTypes = new HashSet<string>
        {
            HeritageEndowment,
            InvestmentBond,
            StocksAndSharesIsa,
            InvestmentAccount,
            GeneralInvestmentAccount,
            Sipp
        };

        /// <summary>
        /// Retirement products. The set includes FLPension but no other FL-prefixed constant.
        /// </summary>
        public static readonly ISet<string> RetirementProductTypes = new HashSet<string>
        {
            EquityRelease,
            HeritagePension,
            Pension,
            IncomeDrawdown,
            Annuity,
            FLPension
        };

        /// <summary>
        /// Insurance products. LifeProtection is listed twice, but the set stores it once.
        /// Response, with value "HomeRepair", is a member.
        /// </summary>
        public static readonly ISet<string> InsuranceProductTypes = new HashSet<string>
        {
            HeritageProtectionDpaFull,
            PrivateMedicalInsurance,
            LifeProtection,
            Breakdown,
            Pet,
            DistinctMotor,
            DistinctHome,
            Motorcycle,
            CorporateMedicalInsurance,
            FamilyPersonalAccident,
            HealthcareFamilyEssentials,
            HealthcareCancerEssentials,
            HealthcarePhysioEssentials,
            Motor,
            Home,
            Travel,
            HealthcareProtection,
            Protection,
            LifeProtection,
            IncomeProtection,
            TotsToTeens,
            AccidentalDeath,
            AccidentalPermanentInjury,
            HospitalCashPlan,
            FamilyProtection,
            Response,
            CriticalIllness
        };

        /// <summary>
        /// Claimable products are Motor, Home, Response and Travel. All four are also in
        /// InsuranceProductTypes.
        /// </summary>
        public static readonly ISet<string> ClaimableProductTypes = new HashSet<string>
        {
            Motor,
            Home,
            Response,
            Travel,
        };

        /// <summary>
        /// Only Motor and Home belong here.
        /// </summary>
        public static readonly ISet<string> BellalinPlusProducts = new HashSet<string>
        {
            Motor,
            Home,
        };
    }
}
