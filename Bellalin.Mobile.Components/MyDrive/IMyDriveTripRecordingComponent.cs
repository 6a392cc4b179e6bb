using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.MyDrive
{
    /// <summary>
    /// Activates the trip detection SDK for the user and starts recording trips.
    /// </summary>
    public interface IMyDriveTripRecordingComponent
    {
        void Activate(string activationId);

        void ActivateWithManualTripUpload(string activationId);

        Task EnableTripRecording();

        void StartManualTripRecording();
    }
}
