/*
 * Declares photo verification as a synchronous status read and clear, plus an asynchronous start
 * that takes a progress callback, a policy number and a document type.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;

namespace Bellalin.Mobile.Behaviors.Authentication.Verification
{
    public interface IPhotoVerificationBehavior
    {
        PhotoVerificationStatus GetPhotoVerificationStatus();

        void ClearPhotoVerificationStatus();

        Task<PhotoUploadStatus> StartPhotoVerification(IStartPhotoVerificationProgress progress, string policyNumber, PhotoVerificationDocumentType photoVerificationDocumentType);
    }

    /// <summary>
    /// Receives StartPhotoVerificationStatus values; ProgressUpdate returns a Task, so an
    /// implementation can do asynchronous work for each update.
    /// </summary>
    public interface IStartPhotoVerificationProgress
    {
        Task ProgressUpdate(StartPhotoVerificationStatus progress);
    }

    /// <summary>
    /// Members are declared as StartVerification, UploadPhotos, CompleteVerification, with values 0
    /// to 2.
    /// </summary>
    public enum StartPhotoVerificationStatus
    {
        StartVerification,
        UploadPhotos,
        CompleteVerification,
    }
}
