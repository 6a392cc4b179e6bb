namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// Told the user's answer to a permission request.
    /// </summary>
    public interface IMyDrivePermissionsResultListener
    {
        void OnAllowed(MyDrivePermission permission);

        void OnDenied(MyDrivePermission permission);
    }
}
