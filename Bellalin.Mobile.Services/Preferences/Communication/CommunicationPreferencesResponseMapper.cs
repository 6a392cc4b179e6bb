using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Preferences.Communication
{
    /// <summary>
    /// Implementation of <see cref="IRestServiceResponseMapper{TResponse,TResult}"/> for mapping <see cref="CommunicationPreferencesResponse"/> instance to <see cref="CommunicationPreferencesResult"/>.
    /// </summary>
    public class CommunicationPreferencesResponseMapper : IRestServiceResponseMapper<CommunicationPreferencesResponse, CommunicationPreferencesResult>
    {
        #region IRestServiceResponseMapper<CommunicationPreferencesResponse, CommunicationPreferencesResult> implementation

        /// <summary>
        /// Maps logic and service response to result.
        /// </summary>
        /// <param name="response">Service response instance.</param>
        /// <returns>Service mapped <see cref="CommunicationPreferencesResponse"/>.</returns>
        public ServiceResult<CommunicationPreferencesResult> Map(CommunicationPreferencesResponse response)
        {
            // The delivery list is passed by reference into the model rather than copied, and a
            // null list in the response stays null in the result. A null response throws here, and
            // no guard comes before the access.
            return new ServiceResult<CommunicationPreferencesResult>(new CommunicationPreferencesResult
            {
                CommunicationPreferences = new Models.Communication.CommunicationPreferences()
                {
                    PaperlessPolicyDocuments = response.PaperlessPolicyDocuments
                }
            });
        }
        #endregion
    }
}
