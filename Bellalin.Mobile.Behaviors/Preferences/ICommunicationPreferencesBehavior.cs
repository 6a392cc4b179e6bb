/*
 * Retrieves and updates CommunicationPreferences asynchronously; retrieval returns no value to the
 * caller.
 */
using Bellalin.Mobile.Models.Communication;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Preferences
{
    public interface ICommunicationPreferencesBehavior
    {
        Task RetrieveCommunicationPreferences();
        Task UpdateCommunicationPreferences(CommunicationPreferences preferences);
    }
}
