/*
 * Declares an asynchronous mapper that combines a quiz result score with quiz results into a list
 * of element view models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.Behaviors.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IQuizResultElementsMapper
    {
        Task<IList<ElementViewModel>> GetElements(QuizResultScore quizResultScore, QuizResults quizResults);
    }
}
