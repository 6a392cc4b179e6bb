namespace Bellalin.Mobile.Components.Verification
{
    /// <summary>
    /// How the identity capture ended. The capture component reports a completed capture as
    /// Success, which the verification service knows as PermissionGranted; UserCanceled and
    /// Cancelled are likewise one value.
    /// </summary>
    public enum PhotoVerificationUploadResult
    {
        NoAction,
        Success,
        Failed,
        Cancelled,
        PermissionDenied,
        PermissionGranted = Success,
        UserCanceled = Cancelled
    }
}
