/*
 * Exposes a Java conversation object from the messaging library to managed code. Each member
 * carries a Register attribute that ties it to a Java method by name and JNI signature, and to a
 * handler on IConversationInvoker that carries calls between the two runtimes. The interface also
 * extends IJavaObject, IJavaPeerable and IDisposable, so each implementation stands for a Java
 * peer whose handle is released on Dispose. It inherits further members from IConversationDetails.
 */
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core;

/// <summary>
/// The empty second argument is the JNI signature slot, which stays empty for a type. The third
/// names the invoker type that wraps Java objects implementing this interface when they reach
/// managed code.
/// </summary>
[Register ("com/dortevik/messaging/core/Conversation", "", "Com.Dortevik.Messaging.Core.IConversationInvoker")]
public interface IConversation : IConversationDetails, IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable {
	bool IsBrandMessengerShown {
		// The "()Z" signature marks a Java method that takes no arguments and returns a boolean,
		// bound here as a read-only property getter rather than a method.
		[Register ("isBrandMessengerShown", "()Z", "GetIsBrandMessengerShownHandler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		get;
	}

	/// <summary>
	/// Connector strings take the form handler name, colon, type, comma, assembly. They are
	/// resolved at run time, so renaming the invoker type or its assembly compiles cleanly but
	/// breaks the lookup when the method is called.
	/// </summary>
	[Register ("brandMessengerHidden", "()V", "GetBrandMessengerHiddenHandler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void BrandMessengerHidden ();

	/// <summary>
	/// Paired by name with BrandMessengerHidden; as "()V" shows, neither takes arguments nor
	/// returns a value.
	/// </summary>
	[Register ("brandMessengerShown", "()V", "GetBrandMessengerShownHandler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void BrandMessengerShown ();

	[Register ("loadCardSummary", "()V", "GetLoadCardSummaryHandler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void LoadCardSummary ();

	[Register ("markAllAsRead", "()V", "GetMarkAllAsReadHandler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void MarkAllAsRead ();

	/// <summary>
	/// Parameters keep positional names such as p0 and p1. The Java signature, not the name, fixes
	/// each one's type and order.
	/// </summary>
	[Register ("updateMessageSubmitStatus", "(Lcom/dortevik/messaging/core/Message;)V", "GetUpdateMessageSubmitStatus_Lcom_dortevik_messaging_core_Message_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void UpdateMessageSubmitStatus (Com.Dortevik.Messaging.Core.Message p0);

	[Register ("addMessage", "(Lcom/dortevik/messaging/core/Message;)V", "GetAddMessage_Lcom_dortevik_messaging_core_Message_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void AddMessage (Com.Dortevik.Messaging.Core.Message p0);
	[Register ("removeMessage", "(Lcom/dortevik/messaging/core/Message;)V", "GetRemoveMessage_Lcom_dortevik_messaging_core_Message_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void RemoveMessage (Com.Dortevik.Messaging.Core.Message p0);
	/// <summary>
	/// Apart from the property, this is the only member that returns a value: a Message, as the
	/// type after the closing parenthesis in the signature shows.
	/// </summary>
	[Register ("retryMessage", "(Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;", "GetRetryMessage_Lcom_dortevik_messaging_core_Message_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	Com.Dortevik.Messaging.Core.Message RetryMessage (Com.Dortevik.Messaging.Core.Message p0);
	/// <summary>
	/// The java.util.List in the signature surfaces as IList&lt;FormFieldDto&gt;. Because the
	/// method returns void, any reply arrives through the callback object passed as the third
	/// argument.
	/// </summary>
	[Register ("submitForm", "(Ljava/lang/String;Ljava/util/List;Lcom/dortevik/messaging/core/network/BrandMessengerApiClientCallback;)V", "GetSubmitForm_Ljava_lang_String_Ljava_util_List_Lcom_dortevik_messaging_core_network_BrandMessengerApiClientCallback_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void SubmitForm (string p0, System.Collections.Generic.IList<Com.Dortevik.Messaging.Core.Model.FormFieldDto> p1, Com.Dortevik.Messaging.Core.Network.IBrandMessengerApiClientCallback p2);
	[Register ("triggerAction", "(Lcom/dortevik/messaging/core/MessageAction;)V", "GetTriggerAction_Lcom_dortevik_messaging_core_MessageAction_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void TriggerAction (Com.Dortevik.Messaging.Core.MessageAction p0);
	/// <summary>
	/// The Java method returns void, so any result of the upload can only come back through the
	/// callback argument.
	/// </summary>
	[Register ("uploadFile", "(Lcom/dortevik/messaging/core/Message;Lcom/dortevik/messaging/core/BrandMessengerCallback;)V", "GetUploadFile_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void UploadFile (Com.Dortevik.Messaging.Core.Message p0, Com.Dortevik.Messaging.Core.IBrandMessengerCallback p1);
	[Register ("uploadImage", "(Lcom/dortevik/messaging/core/Message;Lcom/dortevik/messaging/core/BrandMessengerCallback;)V", "GetUploadImage_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_BrandMessengerCallback_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void UploadImage (Com.Dortevik.Messaging.Core.Message p0, Com.Dortevik.Messaging.Core.IBrandMessengerCallback p1);
	[Register ("sendMessage", "(Lcom/dortevik/messaging/core/Message;)V", "GetSendMessage_Lcom_dortevik_messaging_core_Message_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void SendMessage (Com.Dortevik.Messaging.Core.Message p0);
	[Register ("postback", "(Lcom/dortevik/messaging/core/MessageAction;Lcom/dortevik/messaging/core/BrandMessengerCallback;)V", "GetPostback_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_BrandMessengerCallback_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void Postback (Com.Dortevik.Messaging.Core.MessageAction p0, Com.Dortevik.Messaging.Core.IBrandMessengerCallback p1);
	[Register ("processPayment", "(Lcom/dortevik/messaging/core/CreditCard;Lcom/dortevik/messaging/core/MessageAction;)V", "GetProcessPayment_Lcom_dortevik_messaging_core_CreditCard_Lcom_dortevik_messaging_core_MessageAction_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void ProcessPayment (Com.Dortevik.Messaging.Core.CreditCard p0, Com.Dortevik.Messaging.Core.MessageAction p1);
	/// <summary>
	/// This is the longest signature here, with five arguments. The last is a listener object, so
	/// any outcome of the validation arrives through it rather than through a return value.
	/// </summary>
	[Register ("validateFormField", "(Lcom/dortevik/messaging/core/model/MessageDto;Lcom/dortevik/messaging/core/model/FormFieldDto;Ljava/lang/String;Lcom/dortevik/messaging/core/utils/ValidationResponseState;Lcom/dortevik/messaging/core/utils/FormValidationListener;)V", "GetValidateFormField_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_model_FormFieldDto_Ljava_lang_String_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Lcom_dortevik_messaging_core_utils_FormValidationListener_Handler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void ValidateFormField (Com.Dortevik.Messaging.Core.Model.MessageDto p0, Com.Dortevik.Messaging.Core.Model.FormFieldDto p1, string p2, Com.Dortevik.Messaging.Core.Utils.ValidationResponseState p3, Com.Dortevik.Messaging.Core.Utils.IFormValidationListener p4);
	/// <summary>
	/// StartTyping and StopTyping are separate no-argument calls, and nothing in this interface
	/// ties one to the other.
	/// </summary>
	[Register ("startTyping", "()V", "GetStartTypingHandler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void StartTyping ();
	[Register ("stopTyping", "()V", "GetStopTypingHandler:Com.Dortevik.Messaging.Core.IConversationInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
	void StopTyping ();
}
