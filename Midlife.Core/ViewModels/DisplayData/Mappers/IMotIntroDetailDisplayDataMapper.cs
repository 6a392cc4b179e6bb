/*
 * Declares a parameterless asynchronous mapper that returns MotIntroDetailDisplayData.
 */
using System.Threading.Tasks;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IMotIntroDetailDisplayDataMapper
    {
        Task<MotIntroDetailDisplayData> GetDisplayData();
    }
}
