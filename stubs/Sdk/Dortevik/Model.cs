// Stand-in for the Dortevik messaging SDK's model classes (com.dortevik.messaging.core.model) that the bindings in
// part 007 name and no part binds: plain serializable peers, written from those callers.
using System;
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.Model
{
    public class MessageAction : Java.Lang.Object, Java.IO.ISerializable
    {
        protected MessageAction(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/AppDto", DoNotGenerateAcw = true)]
    public class AppDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected AppDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/AppUserDto", DoNotGenerateAcw = true)]
    public class AppUserDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected AppUserDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/BaseUrlDto", DoNotGenerateAcw = true)]
    public class BaseUrlDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected BaseUrlDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/ConfigIntegrationDto", DoNotGenerateAcw = true)]
    public class ConfigIntegrationDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected ConfigIntegrationDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class ConversationDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected ConversationDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/ConversationEventDto", DoNotGenerateAcw = true)]
    public class ConversationEventDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected ConversationEventDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/FormFieldDto", DoNotGenerateAcw = true)]
    public class FormFieldDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected FormFieldDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/FormResponseDto", DoNotGenerateAcw = true)]
    public class FormResponseDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected FormResponseDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class IntegrationDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected IntegrationDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/MessageActionDto", DoNotGenerateAcw = true)]
    public class MessageActionDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected MessageActionDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/MessageDto", DoNotGenerateAcw = true)]
    public class MessageDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected MessageDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostAppUserDto", DoNotGenerateAcw = true)]
    public class PostAppUserDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostAppUserDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostAuthorDto", DoNotGenerateAcw = true)]
    public class PostAuthorDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostAuthorDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostClientIdDto", DoNotGenerateAcw = true)]
    public class PostClientIdDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostClientIdDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostConsumeAuthCodeDto", DoNotGenerateAcw = true)]
    public class PostConsumeAuthCodeDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostConsumeAuthCodeDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostConversationActivityDto", DoNotGenerateAcw = true)]
    public class PostConversationActivityDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostConversationActivityDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostCreateConversationDto", DoNotGenerateAcw = true)]
    public class PostCreateConversationDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostCreateConversationDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostLoginDto", DoNotGenerateAcw = true)]
    public class PostLoginDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostLoginDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostLogoutDto", DoNotGenerateAcw = true)]
    public class PostLogoutDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostLogoutDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostMetadataDto", DoNotGenerateAcw = true)]
    public class PostMetadataDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostMetadataDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostNewMessageDto", DoNotGenerateAcw = true)]
    public class PostNewMessageDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostNewMessageDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostPostbackDto", DoNotGenerateAcw = true)]
    public class PostPostbackDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostPostbackDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostPushTokenDto", DoNotGenerateAcw = true)]
    public class PostPushTokenDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostPushTokenDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostStripeDto", DoNotGenerateAcw = true)]
    public class PostStripeDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostStripeDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostSubscribeDto", DoNotGenerateAcw = true)]
    public class PostSubscribeDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostSubscribeDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/PostUpdateConversationDto", DoNotGenerateAcw = true)]
    public class PostUpdateConversationDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected PostUpdateConversationDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/ProfileSettingsDto", DoNotGenerateAcw = true)]
    public class ProfileSettingsDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected ProfileSettingsDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/RealtimeSettingsDto", DoNotGenerateAcw = true)]
    public class RealtimeSettingsDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected RealtimeSettingsDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/RetryConfigurationDto", DoNotGenerateAcw = true)]
    public class RetryConfigurationDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected RetryConfigurationDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/SenderDto", DoNotGenerateAcw = true)]
    public class SenderDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected SenderDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/SubmitFormDto", DoNotGenerateAcw = true)]
    public class SubmitFormDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected SubmitFormDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/TypingSettingsDto", DoNotGenerateAcw = true)]
    public class TypingSettingsDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected TypingSettingsDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/dortevik/messaging/core/model/UpgradeAppUserDto", DoNotGenerateAcw = true)]
    public class UpgradeAppUserDto : Java.Lang.Object, Java.IO.ISerializable
    {
        protected UpgradeAppUserDto(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
