using System.Collections.Generic;
using Bellalin.Mobile.Components.AsyncChat;

namespace Bellalin.Mobile.Components.Droid.AsyncChat
{
    /// <summary>
    /// The chat on Android, which also takes the device's push token and the chat's push messages.
    /// </summary>
    public interface IDroidAsyncChatComponent : IAsyncChatComponent
    {
        void RegisterForPushNotifications(string registrationToken);

        void ProcessReceivedPushMessage(IDictionary<string, string> messagePayload);
    }
}
