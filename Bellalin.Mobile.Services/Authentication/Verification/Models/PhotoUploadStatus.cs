/*
 * Outcomes of a photo upload.
 */
namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    public enum PhotoUploadStatus
    {
        StartFailed,
        Failed,
        Success,
        Canceled,
        DeclinedPermission,
        NoConnectivity,
        VerificationSuccessful = Success,
        VerificationFailed = Failed,
        /// <summary>
        /// NoPhotosUploaded takes 6 and ServerError takes 7. The other aliases reuse existing
        /// values; for example, Ok equals Success (2).
        /// </summary>
        NoPhotosUploaded = NoConnectivity + 1,
        ServerError,
        Ok = Success,
        NoNetwork = NoConnectivity,
    }
}
