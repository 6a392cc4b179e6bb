/*
 * Fetches a list of Journey records asynchronously, taking no arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Behaviors.MyDrive.Journeys
{
    public interface IMyDriveJourneyBehavior
    {
        Task<IList<Journey>> GetJourneys();
    }
}
