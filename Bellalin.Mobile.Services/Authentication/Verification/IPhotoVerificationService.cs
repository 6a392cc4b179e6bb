/*
 * Contract for photo identity verification of a customer. It covers reading the verification
 * status, starting verification for a policy, uploading document images with an SDK token, and
 * completing verification with the applicant id.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;

namespace Bellalin.Mobile.Services.Authentication.Verification
{
    public interface IPhotoVerificationService
    {
        Task<ServiceResult<PhotoVerificationResult>> GetVerificationStatus(
            string customerId,
            CancellationToken cancellationToken);

        Task<ServiceResult<StartVerificationResult>> StartVerification(
            string customerId,
            string securePolicyNumber,
            string tokenId,
            CancellationToken cancellationToken);

        Task<PhotoUploadStatus> UploadImagesForVerification(
            string sdkToken,
            PhotoVerificationDocumentType documentType);

        /// <summary>
        /// Takes the PhotoUploadStatus that UploadImagesForVerification returns, so the upload's
        /// outcome is passed into completion.
        /// </summary>
        Task<ServiceResult<CompleteVerificationResult>> CompleteVerification(
            string customerId,
            string securePolicyNumber,
            string tokenId,
            string applicantId,
            PhotoUploadStatus uploadStatus,
            CancellationToken cancellationToken);
    }
}
