/*
 * Contract that turns a string dictionary of push data into a DpaUnlockPushPayload.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Application.Support.Push
{
    public interface IDpaUnlockPushPayloadConverter
    {
        DpaUnlockPushPayload Convert(IDictionary<string, string> dictionary);
    }
}
