/*
 * Contract for storing the user's response to a quiz question.
 */
using System.Threading.Tasks;

namespace Midlife.Core.Behaviors.Quiz
{
    public interface IQuizProgressBehavior
    {
        Task StoreQuestionResponse(QuestionResponse questionResponse);
    }
}
