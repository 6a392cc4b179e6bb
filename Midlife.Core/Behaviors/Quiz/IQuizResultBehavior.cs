/*
 * Contract for finalizing the quiz result asynchronously, returning nothing.
 */
using System.Threading.Tasks;

namespace Midlife.Core.Behaviors.Quiz
{
    public interface IQuizResultBehavior
    {
        Task FinalizeResult();
    }
}
