/*
 * Contract for moving through quiz steps (first, current, next and previous), each wrapped in a
 * Result, plus the current section's name.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Results;

namespace Midlife.Core.Behaviors.Quiz
{
    public interface IQuizStepBehavior
    {
        Task<Result<QuizStepDecision>> GetFirstStep();

        Task<Result<QuizStepDecision>> GetCurrentStep();

        Task<Result<QuizStepDecision>> GetNextStep();

        Task<Result<QuizStepDecision>> GetPreviousStep();

        Task<Result<string>> GetNameForCurrentSection();
    }
}
