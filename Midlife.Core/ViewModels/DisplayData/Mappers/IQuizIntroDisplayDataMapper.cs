/*
 * Declares a parameterless asynchronous mapper that returns quiz intro display data.
 */
using System.Threading.Tasks;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IQuizIntroDisplayDataMapper
    {
        Task<QuizIntroDisplayData> GetDisplayData();
    }
}
