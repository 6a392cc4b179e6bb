/*
 * Lists states for showing address entry controls, with Postcode at 0; there are no aliases, so
 * each of the eighteen names is its own value.
 */
namespace Bellalin.Mobile.Models.Pension
{
    /// <summary>
    /// Postcode is first and serves as the default value.
    /// </summary>
    public enum AddressVisibility
    {
        Postcode,
        Hidden,
        Manual,
        ManualNoPostcode,
        SearchInputState,
        SearchedInputState,
        Input,
        NoAddressSelected,
        SameAsPolicyHolder,
        PostcodeLookup,
        ManualAddress,
        HiddenAndButtonsVisible,
        VisibleAndButtonsHidden,
        VisibleAndAddressFound,
        BothVisible,
        ManualVisible,
        SearchVisible,
        ManualAndSearchVisible,
    }
}
