/*
 * A divider whose only data is optional margins, which Json.NET leaves out of serialized output
 * when they are null.
 */
using Newtonsoft.Json;

namespace Bellalin.Mobile.Presentation.Elements
{
    public sealed class ElementDividerViewModel : ElementViewModel
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ElementMargins? ElementMargins { get; }

        public ElementDividerViewModel(ElementMargins? elementMargins = null)
        {
            ElementMargins = elementMargins;
        }
    }
}
