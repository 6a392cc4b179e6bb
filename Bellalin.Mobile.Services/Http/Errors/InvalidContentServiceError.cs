/*
 * Service error for content that failed validation, tagged with the identity of that content.
 */
using Bellalin.Mobile.Services.Content;

namespace Bellalin.Mobile.Services.Http.Errors
{
    public sealed class InvalidContentServiceError : ServiceError
    {
        private readonly string _errorTag;
        public override string ErrorTag => _errorTag;

        public InvalidContentServiceError(ContentDescription contentDescription)
        {
            // Replacing the suffix yields "InvalidContentError". With locale "en-GB", area "Home",
            // id "Banner" and version 3, the tag is "InvalidContentError-en-GB-Home-Banner-3".
            _errorTag = nameof(InvalidContentServiceError).Replace(nameof(ServiceError), "Error") + "-" +
                        contentDescription.Locale + "-" +
                        contentDescription.Area + "-" +
                        contentDescription.Id + "-" +
                        contentDescription.Version;
        }
    }
}
