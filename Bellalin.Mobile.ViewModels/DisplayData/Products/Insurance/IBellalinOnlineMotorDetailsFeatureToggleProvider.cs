using Bellalin.Mobile.Application.Support.Configuration;

namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance
{
    /// <summary>
    /// Reports whether the Bellalin Online motor details feature is switched on.
    /// </summary>
    public interface IBellalinOnlineMotorDetailsFeatureToggleProvider
    {
        bool BellalinOnlineMotorDetailsEnabled { get; }
    }
}
