/*
 * Exposes a list of display data sections through a get-only property; the list type itself allows
 * mutation.
 */
using System.Collections.Generic;

namespace Midlife.Core.ViewModels.DisplayData
{
    public interface IDisplayDataSectionCollection
    {
        IList<DisplayDataSection> Sections { get; }
    }
}
