/*
 * Reads or updates a configuration object of reference type TConfig by handing it to a
 * caller-supplied Action; only the update is asynchronous.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Developer
{
    public interface IConfigurationChangeBehavior
    {
        void GetConfiguration<TConfig>(System.Action<TConfig> configReadAction) where TConfig : class;
        Task UpdateConfiguration<TConfig>(System.Action<TConfig> configUpdateAction) where TConfig : class;
    }
}
