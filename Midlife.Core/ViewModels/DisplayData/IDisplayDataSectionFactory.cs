/*
 * Declares an asynchronous factory that produces one display data section on each call.
 */
using System.Threading.Tasks;

namespace Midlife.Core.ViewModels.DisplayData
{
    public interface IDisplayDataSectionFactory
    {
        Task<DisplayDataSection> CreateSection();
    }
}
