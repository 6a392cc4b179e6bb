/*
 * Reads the photo ID status string from a verification reply and maps it through a small lookup
 * table to a PhotoVerificationStatus, which is then wrapped in a service result.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.Verification.Converter
{
    public class PhotoVerificationResponseMapper : IRestServiceResponseMapper<PhotoVerificationResponse, PhotoVerificationResult>
    {
        private const string InProgressStatus = "inProgress";
        private const string AllowedStatus = "allowed";
        private const string BlockedStatus = "blocked";
        /// <summary>
        /// Keys are compared with the dictionary's default case-sensitive comparer, so only the
        /// exact lowercase wire values match.
        /// </summary>
        private readonly IDictionary<string, PhotoVerificationStatus> _statusMap =
            new Dictionary<string, PhotoVerificationStatus>
            {
                {InProgressStatus, PhotoVerificationStatus.InProgress},
                {AllowedStatus, PhotoVerificationStatus.Allowed},
                {BlockedStatus, PhotoVerificationStatus.Blocked}
            };

        public ServiceResult<PhotoVerificationResult> Map(PhotoVerificationResponse response) => new ServiceResult<PhotoVerificationResult>(
            new PhotoVerificationResult(StatusFromMessage(response.PhotoIdStatus)));

        private PhotoVerificationStatus StatusFromMessage(string statusMessage)
        {
            // Unknown is what comes back for a null message, because a null message never reaches
            // the lookup.
            PhotoVerificationStatus status = PhotoVerificationStatus.Unknown;
            // The check is needed because Dictionary throws ArgumentNullException when given a
            // null key.
            if (statusMessage != null)
            {
                _statusMap.TryGetValue(statusMessage, out status);
            }
            return status;
        }
    }
}
