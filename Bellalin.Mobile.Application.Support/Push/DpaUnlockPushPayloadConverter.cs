/*
 * Turns a push notification's string key-value data into a DpaUnlockPushPayload, returning null
 * unless it is a complete DPA2SelfieUnlock notice.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Application.Support.Push
{
    public class DpaUnlockPushPayloadConverter : IDpaUnlockPushPayloadConverter
    {
        const int DpaRequiredProperties = 4;
        const string Dpa2SelfieUnlock = "DPA2SelfieUnlock";

        /// <inheritdoc />
        public DpaUnlockPushPayload Convert(IDictionary<string, string> dictionary)
        {
            DpaUnlockPushPayload payload = null;

            // A null dictionary or one with fewer than four entries is rejected before
            // deserializing. Only the count is checked here, not which keys exist.
            if ((dictionary != null) && (dictionary.Count >= DpaRequiredProperties))
            {
                // Serializing the dictionary yields a flat JSON object whose keys then bind
                // through the payload's DataMember names.
                payload = JsonConvert.DeserializeObject<DpaUnlockPushPayload>(JsonConvert.SerializeObject(dictionary));

                // Message and Title must both arrive, and the type must equal the constant
                // exactly, case included.
                if ((payload.Message == null) || (payload.Title == null) ||
                    !string.Equals(payload.DpaType, Dpa2SelfieUnlock, StringComparison.CurrentCulture))
                {
                    payload = null;
                }
            }

            return payload;
        }
    }
}
