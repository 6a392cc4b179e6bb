using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    /// <summary>
    /// An element view model that can hold other element view models
    /// allows to a colored edge on the left of the element viewmodel.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ElementColoredEdgeContainerViewModel : ElementViewModel
    {
        public object DataContextObject { get; }
        public string HexColor { get; }
        public IList<ElementViewModel> Children { get; }
        public ElementMargins? ElementMargins { get; set; }

        /// <summary>
        /// ElementMargins is not a constructor parameter; set it afterwards if required.
        /// </summary>
        public ElementColoredEdgeContainerViewModel(string hexColor, IList<ElementViewModel> children, object dataContextObject = null)
        {
            HexColor = hexColor;
            Children = children;
            DataContextObject = dataContextObject;
        }
    }
}
