/*
 * Keeps an in-memory list of communication preference entries, matched by DocumentType, for other
 * code to add to, query, remove from and clear. Adding never checks for duplicates, so the same
 * DocumentType can appear more than once.
 */
using Bellalin.Mobile.Models.Communication;
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Mobile.ViewModels.Operations.Preferences
{
    public class CommunicationPreferencesToggleCache : ICommunicationPreferencesToggleCache
    {
        private readonly IList<CommunicationPreference> _preferenceToggleCache = new List<CommunicationPreference>();

        public IList<CommunicationPreference> GetCurrentCache => _preferenceToggleCache;

        public void Add(CommunicationPreference preference) => _preferenceToggleCache.Add(preference);

        /// <summary>
        /// Only the first entry whose DocumentType matches is removed; later duplicates stay. If
        /// nothing matches, the list is unchanged.
        /// </summary>
        public void Remove(string preferenceIdentifier)
        {
            // ToList makes a copy with the same order because IList has no FindIndex, so the index
            // found there is valid for RemoveAt on the original list.
            var index = _preferenceToggleCache.ToList().FindIndex(p => p.DocumentType == preferenceIdentifier);
            if (index >= 0)
            {
                _preferenceToggleCache.RemoveAt(index);
            }
        }

        public void Clear() => _preferenceToggleCache.Clear();

        /// <summary>
        /// A null isPreferred asks only whether any entry exists for the DocumentType.
        /// </summary>
        public bool Contains(string preferenceIdentifier, bool? isPreferred)
        {
            if (isPreferred == null)
            {
                return _preferenceToggleCache.Any(preference => preference.DocumentType == preferenceIdentifier);
            }

            return _preferenceToggleCache.Any(preference => preference.DocumentType == preferenceIdentifier && preference.IsPaperless != isPreferred);
        }
    }
}
