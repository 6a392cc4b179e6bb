/*
 * Turns an age selection into a single statable list element with one selectable row per option,
 * the invalid-input message and the callback run on selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.StringResources;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class AgeSelectionDisplayDataMapper : IAgeSelectionDisplayDataMapper
    {
        public IList<ElementViewModel> GetAgeSelectionElements(AgeSelection ageSelection, Func<Tuple<int, string>, Task> ageSelectedAction)
        {
            // The second argument is false only for the last option; with three options the flags
            // are true, true, false.
            var selectableAges = ageSelection.Options.Select((option, i) => new ElementListSelectableViewModel(option.Title, i != ageSelection.Options.Count - 1)).ToList();

            return new List<ElementViewModel>
            {
                new ElementStatableListViewModel(ageSelection.Title, selectableAges, QuizStrings.InvalidInputErrorMessage, ageSelectedAction)
            };
        }
    }
}
