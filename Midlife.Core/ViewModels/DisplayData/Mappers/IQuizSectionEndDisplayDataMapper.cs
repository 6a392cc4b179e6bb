/*
 * Declares an asynchronous mapper that builds section-end display data from the same navigation
 * data type that the section-end continue command creator takes.
 */
using System.Threading.Tasks;
using Midlife.Core.ViewModels.DisplayData.Mappers;
using Midlife.Core.ViewModels.Quiz;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IQuizSectionEndDisplayDataMapper
    {
        Task<QuizSectionEndDisplayData> GetDisplayData(QuizSectionEndNavigationData sectionEndNavigationData);
    }
}
