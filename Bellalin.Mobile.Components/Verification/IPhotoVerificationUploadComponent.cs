using System.Threading.Tasks;
using Bellalin.Mobile.Models.Verification;

namespace Bellalin.Mobile.Components.Verification
{
    /// <summary>
    /// Runs the identity capture SDK so the user photographs a document and themselves.
    /// </summary>
    public interface IPhotoVerificationUploadComponent
    {
        Task<PhotoVerificationUploadResult> UploadImagesForVerification(string sdkToken, PhotoVerificationDocumentType documentType);
    }
}
