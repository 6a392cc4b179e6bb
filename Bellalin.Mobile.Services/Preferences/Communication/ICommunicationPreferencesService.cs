/*
 * Pairs a read with an update; both are cancellable and answer with one result type.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Preferences.Communication
{
    /// <summary>
    /// Reads and updates the customer's communication preferences.
    /// </summary>
    public interface ICommunicationPreferencesService
    {
        Task<ServiceResult<CommunicationPreferencesResult>> RetrieveCommunicationPreferences(CancellationToken cancellationToken);

        /// <summary>
        /// The update takes the models' preferences type, not the result type.
        /// </summary>
        Task<ServiceResult<CommunicationPreferencesResult>> UpdateCommunicationPreferences(Models.Communication.CommunicationPreferences preferences, CancellationToken cancellationToken);
    }
}
