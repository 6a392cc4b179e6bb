namespace Bellalin.Mobile.Models.Verification
{
    /// <summary>
    /// The identity document photographed.
    /// </summary>
    public enum PhotoVerificationDocumentType
    {
        Passport,
        DrivingLicense,
        DriversLicense
    }
}
