/*
 * Declares an asynchronous mapper that produces one high priority proposition card.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.DisplayData.HighPriorityPropositions
{
    public interface IHighPriorityPropositionDisplayDataMapper
    {
        Task<CardDisplayData> GetDisplayData();
    }
}
