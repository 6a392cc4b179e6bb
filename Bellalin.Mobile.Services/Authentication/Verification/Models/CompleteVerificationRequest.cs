/*
 * Holds the body for completing a verification, serialized through DataContract under the wire
 * names given on each member. The constructor converts the photo upload enum into its wire string
 * once, up front.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
	[DataContract]
	[ExcludeFromCodeCoverage]
	public sealed class CompleteVerificationRequest
	{
		private const string Canceled = "cancelled";

		[DataMember(Name = "tokenid")]
		public string TokenId { get; }

		[DataMember(Name = "platform")]
		public string Platform { get; }

		[DataMember(Name = "applicantId")]
		public string ApplicantId { get; }

	    /// <summary>
	    /// Sent under the wire name policyNumber, even though the property is called
	    /// SecurePolicyNumber.
	    /// </summary>
	    [DataMember(Name = "policyNumber")]
	    public string SecurePolicyNumber { get; }

        [DataMember(Name = "imageUploadStatus")]
        public string PhotoUploadStatus { get; }
        
		public CompleteVerificationRequest(
            string tokenId, 
            string platform,
            string applicantId,
            string securePolicyNumber,
            PhotoUploadStatus uploadStatus)
		{
			TokenId = tokenId;
			Platform = platform;
			ApplicantId = applicantId;
            SecurePolicyNumber = securePolicyNumber;
            PhotoUploadStatus = GetPhotoUploadStatus(uploadStatus);
		}

        private string GetPhotoUploadStatus(PhotoUploadStatus uploadStatus)
        {
            switch (uploadStatus)
            {
                // Canceled and DeclinedPermission are both sent as the same "cancelled" string.
                case Models.PhotoUploadStatus.Canceled:
                case Models.PhotoUploadStatus.DeclinedPermission:
                    return Canceled;
                default:
                    // Any other value is sent as its enum name lowercased with the current
                    // culture, so a member named Foo goes out as "foo". An undefined numeric value
                    // goes out as its digits.
                    return uploadStatus.ToString().ToLower();
            }
        }
    }
}
