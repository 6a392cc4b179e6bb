/*
 * Outcomes of customer validation.
 */
namespace Bellalin.Mobile.Services.Authentication.Registration
{
    public enum CustomerValidationStatus
    {
        Unknown,
        InvalidDetails,
        InvalidPostcode,
        Valid,
        Success = Valid,
        NameMismatch = InvalidDetails,
        PersonalInformationMismatch = InvalidPostcode,
        /// <summary>
        /// Valid + 1 gives Failed the value 4. The three aliases reuse 3, 1 and 2, so no two
        /// distinct outcomes collide.
        /// </summary>
        Failed = Valid + 1
    }
}
