/*
 * Carries a device's model, version, active flag and optional margins as read-only values;
 * IsActive defaults to false and margins to null when omitted.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public sealed class ElementDeviceViewModel : ElementViewModel
    {
        public string Model { get; }
        public string Version { get; }
        public bool IsActive { get; }
        public ElementMargins? ElementMargins { get; }

        public ElementDeviceViewModel(string model, string version, bool isActive = false, ElementMargins? margins = null)
        {
            Model = model;
            Version = version;
            IsActive = isActive;
            ElementMargins = margins;
        }
    }
}
