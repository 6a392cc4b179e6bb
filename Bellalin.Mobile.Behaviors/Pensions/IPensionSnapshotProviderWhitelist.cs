/*
 * Exposes the snapshot provider names as a list of strings.
 */
using System.Collections.Generic;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    public interface IPensionSnapshotProviderWhitelist
    {
        IList<string> Providers { get; }
    }
}
