using System.ComponentModel;

namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{
    /// <summary>
    /// Types of buffer section. Unknown is the default value, 0.
    /// </summary>
    public enum BufferSectionType
    {
        Unknown,
        /// <summary>
        /// We use this name to make the binding from the response simpler
        /// </summary>
        [Description("default")]
        Headerless,
        /// <summary>
        /// The names of the other members are matched against the response text as they stand.
        /// </summary>
        List,
        Clickable,
        CoverOption
    }
}
