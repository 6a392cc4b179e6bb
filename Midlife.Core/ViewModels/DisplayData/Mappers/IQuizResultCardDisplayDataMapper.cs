/*
 * Declares an asynchronous mapper from a quiz result score to a single base display data item.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.DisplayData;
using Midlife.Core.Behaviors.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IQuizResultCardDisplayDataMapper
    {
        Task<BaseDisplayData> GetDisplayData(QuizResultScore quizResultScore);
    }
}
