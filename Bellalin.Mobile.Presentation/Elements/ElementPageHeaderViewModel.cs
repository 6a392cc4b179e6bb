/*
 * Holds a header and sub-header text pair. Unlike the neighbouring element view models it has no
 * base class, and both texts can be reassigned after construction.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.Elements
{
    [ExcludeFromCodeCoverage]
    public class ElementPageHeaderViewModel
    {
        public string HeaderText { get; set; }
        public string SubHeaderText { get; set; }

        public ElementPageHeaderViewModel(string header, string subHeader)
        {
            HeaderText = header;
            SubHeaderText = subHeader;
        }
    }
}
