using System.Collections.Generic;
using Bellalin.Mobile.Models.Communication;

namespace Bellalin.Mobile.ViewModels.Operations.Preferences
{
    /// <summary>
    /// An interface for persisting information about whether a preference has been toggled by the user or not
    /// i.e. whether user has selected it ON (true) or OFF (false)
    /// </summary>
    public interface ICommunicationPreferencesToggleCache
    {
        /// <summary>
        /// The preferences that the user has toggled, i.e. turned either ON (true) or OFF (false) manually
        /// </summary>
        IList<CommunicationPreference> GetCurrentCache { get; }

        /// <summary>
        /// Add a preference to the cache
        /// </summary>
        /// <param name="preference">The preference to add</param>
        void Add(CommunicationPreference preference);

        /// <summary>
        /// Remove a preference from the cache
        /// </summary>
        /// <param name="preferenceIdentifier">The identifier for the preference to remove</param>
        void Remove(string preferenceIdentifier);

        /// <summary>
        /// Clear all cache
        /// </summary>
        void Clear();

        /// <summary>
        /// A check whether a preference exists in cache
        /// </summary>
        /// <param name="preferenceIdentifier">The identifier to check</param>
        /// <param name="isPreferred">Whether also to check for the preferred value or not Value is optional</param>
        bool Contains(string preferenceIdentifier, bool? isPreferred = null);
    }
}
