/*
 * Supplies details for two support locations: location text and a phone number for each, and
 * opening dates and times as lists of string key-value pairs.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.Profile.Help
{
    public interface ICantFindAddressSupportDetailsProvider
    {
        string PrimarySupportLocationText { get; }
        string SecondarySupportLocationText { get; }
        string PrimarySupportPhoneNumber { get; }
        string SecondarySupportPhoneNumber { get; }

        IList<KeyValuePair<string, string>> PrimaryOpenDatesAndTimes { get; }
        IList<KeyValuePair<string, string>> SecondaryOpenDatesAndTimes { get; }
    }
}
