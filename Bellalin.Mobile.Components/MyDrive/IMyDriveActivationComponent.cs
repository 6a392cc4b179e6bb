/*
 * Activates a user from account id, activation id, code and email.
 */
namespace Bellalin.Mobile.Components.MyDrive
{
    public interface IMyDriveActivationComponent
    {
        void ActivateUser(string accountId, string activationId, string activationCode, string activationEmail);
    }
}
