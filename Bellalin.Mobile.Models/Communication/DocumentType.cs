/*
 * String constants naming document categories; some contain spaces, and others use nameof, so
 * their text equals the identifier.
 */
namespace Bellalin.Mobile.Models.Communication
{
    public static class DocumentType
    {
        /// <summary>
        /// Const strings are copied into calling assemblies at compile time, so changing one means
        /// rebuilding those callers; equality with == is ordinal and case-sensitive.
        /// </summary>
        public const string MotorInsurance = "Motor Insurance";

        public const string HomeInsurance = "Home Insurance";

        public const string TravelInsurance = "Travel Insurance";

        public const string PetInsurance = "Pet Insurance";

        /// <summary>
        /// nameof(Breakdown) yields the text "Breakdown".
        /// </summary>
        public const string Breakdown = nameof(Breakdown);

        public const string HealthInsurance = "Health Insurance";

        public const string Protection = nameof(Protection);

        public const string PersonalAccident = "Personal Accident";

        public const string IncomeProtection = "Income Protection";

        public const string Pensions = nameof(Pensions);

        public const string IncomeDrawdown = "Income Drawdown";

        public const string Annuities = nameof(Annuities);

        public const string EquityRelease = "Equity Release";

        public const string Endowments = nameof(Endowments);

        /// <summary>
        /// nameof keeps the capitals, so this is the uppercase text "ISA".
        /// </summary>
        public const string ISA = nameof(ISA);

        public const string Bonds = nameof(Bonds);

        public const string Investments = nameof(Investments);
    }
}
