/*
 * Holds the callbacks and inputs that DpaUnlockPhotoOptionsOperation reads when a document type is
 * tapped or progress is reported.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Authentication.Verification;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Operations.Authentication
{
    [ExcludeFromCodeCoverage]
    public sealed class DpaUnlockPhotoOptionsOperationModel
    {
        /// <summary>
        /// Receives the upload status and a flag that is true only after a successful upload, with
        /// promotion enabled and MFA preference Off.
        /// </summary>
        public Func<PhotoUploadStatus, bool, Task> DpaUnlockCompleteAction { get; set; }

        public Func<StartPhotoVerificationStatus, Task> DpaUnlockUpdateAction { get; set; }

        /// <summary>
        /// Invoked before the connection check, with the tapped document type.
        /// </summary>
        public Action<PhotoVerificationDocumentType> PhotoVerificationDocumentTypeSelectedAction { get; set; }

        public string PolicyNumber { get; set; }

        public bool PhotoVerificationMfaPromotionEnabled { get; set; }
    }
}
