using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// The device permissions trip recording needs, and asking the user for them.
    /// </summary>
    public interface IMyDrivePermissionsComponent
    {
        IList<MyDrivePermission> GetRequiredPermissionsForPlatform();

        Task<IList<MyDrivePermission>> GetMissingPermissions();

        void RequestPermission(MyDrivePermission permission, IMyDrivePermissionsResultListener listener);
    }
}
