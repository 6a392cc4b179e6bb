/*
 * Wraps the ordered list of sections built for a screen; the list is stored as given, without a
 * copy.
 */
using System.Collections.Generic;

namespace Midlife.Core.ViewModels.DisplayData
{
    public class DisplayDataSectionCollection : IDisplayDataSectionCollection
    {
        public IList<DisplayDataSection> Sections { get; }

        public DisplayDataSectionCollection(IList<DisplayDataSection> sections)
        {
            Sections = sections;
        }
    }
}
