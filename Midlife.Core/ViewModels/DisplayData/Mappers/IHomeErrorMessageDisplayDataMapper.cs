/*
 * Declares a parameterless asynchronous mapper that returns home error message display data.
 */
using System.Threading.Tasks;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IHomeErrorMessageDisplayDataMapper
    {
        Task<HomeErrorMessageDisplayData> GetDisplayData();
    }
}
