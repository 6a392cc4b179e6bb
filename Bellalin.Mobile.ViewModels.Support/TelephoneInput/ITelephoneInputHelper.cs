namespace Bellalin.Mobile.ViewModels.Support.TelephoneInput
{
    using System.Collections.Generic;

    /// <summary>
    /// Supplies the country and dialling prefix pairs offered during phone number entry.
    /// </summary>
    public interface ITelephoneInputHelper
    {
        /// <summary>
        /// The pairs are named countryName and diallingCode (Item1 and Item2 by position). The list is a mutable List, and
        /// changes a caller makes may affect other callers if an implementation returns a shared
        /// instance.
        /// </summary>
        List<(string countryName, string diallingCode)> GetCountryAndInternationalDialingCodes();
    }
}
