/*
 * Declares a mapper that turns an age selection into element view models and takes a callback that
 * receives an int and string pair and returns a task.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IAgeSelectionDisplayDataMapper
    {
        IList<ElementViewModel> GetAgeSelectionElements(AgeSelection ageSelection, Func<Tuple<int, string>, System.Threading.Tasks.Task> ageSelectedAction);
    }
}
