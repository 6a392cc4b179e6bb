namespace Bellalin.Mobile.Components.Email
{
    /// <summary>
    /// Hands an email to the device's mail app.
    /// </summary>
    public interface IEmailComposer
    {
        bool CanSendEmail { get; }

        void ComposeEmail(Email email);

        void ComposeEmailWithAttachment(Email email);
    }
}
