/*
 * Declares an asynchronous mapper from a list of checklists to proposition display data, with a
 * destination value passed alongside the checklists on every call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.ViewModels.DisplayData.Propositions;
using Midlife.Core.Behaviors.Content;
using Midlife.Core.ViewModels.DisplayData.Mappers;

namespace Midlife.Core.ViewModels.DisplayData.Mappers
{
    public interface IChecklistCardDisplayDataMapper
    {
        Task<IList<PropositionDisplayData>> GetDisplayData(IList<Behaviors.Content.Checklist> checklists, ChecklistCardDestination destination);
    }
}
