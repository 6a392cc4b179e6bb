/*
 * Returns a list of Journey records synchronously as test data.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Repositories.Models;

namespace Bellalin.Mobile.Behaviors.MyDrive.Journeys
{
    public interface IJourneyTestDataProvider
    {
        IList<Journey> GetTestData();
    }
}
