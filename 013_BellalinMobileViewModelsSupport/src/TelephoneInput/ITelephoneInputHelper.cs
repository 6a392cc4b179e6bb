namespace Bellalin.Mobile.ViewModels.Support.TelephoneInput
{
    using System.Collections.Generic;
    using ValueTupleStringString = System.ValueTuple<string, string>;

    /// <summary>
    /// Supplies the country and dialling prefix pairs offered during phone number entry.
    /// </summary>
    public interface ITelephoneInputHelper
    {
        /// <summary>
        /// The pairs are plain ValueTuple&lt;string, string&gt; values with no element names, so
        /// callers read them by position as Item1 and Item2. The list is a mutable List, and
        /// changes a caller makes may affect other callers if an implementation returns a shared
        /// instance.
        /// </summary>
        List<ValueTupleStringString> GetCountryAndInternationalDialingCodes();
    }
}
