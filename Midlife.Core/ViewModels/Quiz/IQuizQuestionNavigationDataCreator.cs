/*
 * Declares a parameterless asynchronous creator of quiz question navigation data.
 */
using System.Threading.Tasks;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.Quiz
{
    public interface IQuizQuestionNavigationDataCreator
    {
        Task<QuizQuestionNavigationData> CreateNavigationData();
    }
}
