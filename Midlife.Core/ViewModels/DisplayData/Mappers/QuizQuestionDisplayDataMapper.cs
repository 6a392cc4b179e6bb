/*
 * Turns a quiz question into one stateful list element. The element holds a selectable row per
 * option, the shared invalid-input error text, and the callback to run when the selection changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public class QuizQuestionDisplayDataMapper : IQuizQuestionDisplayDataMapper
	{
        /// <summary>
        /// The answer callback is only passed through to the list element; this mapper never
        /// invokes it.
        /// </summary>
        public IList<ElementViewModel> GetQuestionElements(QuizQuestion question, Func<Tuple<int,string>, Task> answerSelectedAction)
		{
            // The Select index sets each row's position flags. With 3 options, index 0 is first
            // and index 2 is last and has no divider, so dividers follow indices 0 and 1. A single
            // option is both first and last and shows no divider.
            var viewModels = question.Options.Select((option, index) => new ElementListSelectableViewModel(option.Title,
                                                                              showDivider: index != question.Options.Count - 1)
                                                                    {
                                                                        IsFirstItem = index == 0,
                                                                        IsLastItem = index == question.Options.Count - 1
                                                                    }).ToList();
            var displayData = new List<ElementViewModel>
			{
				new ElementStatableListViewModel(question.Title, viewModels, errorText: StringResources.QuizStrings.InvalidInputErrorMessage, answerSelectionChangedAction: answerSelectedAction)
            };

			return displayData;
		}
	}
}
