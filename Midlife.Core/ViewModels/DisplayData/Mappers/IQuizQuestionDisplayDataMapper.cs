/*
 * Declares a synchronous mapper that turns a quiz question into element view models and takes a
 * callback that receives an int and string pair and returns a task.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.Behaviors.Content;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IQuizQuestionDisplayDataMapper
    {
        IList<ElementViewModel> GetQuestionElements(QuizQuestion question, Func<Tuple<int, string>, System.Threading.Tasks.Task> answerSelectedAction);
    }
}
