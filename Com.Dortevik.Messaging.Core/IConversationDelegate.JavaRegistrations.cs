using Android.Runtime;

namespace Com.Dortevik.Messaging.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core']/interface[@name='ConversationDelegate']"
	[global::Android.Runtime.Register("com/dortevik/messaging/core/ConversationDelegate", "", "Com.Dortevik.Messaging.Core.IConversationDelegateInvoker")]
	public interface IConversationDelegate : global::Android.Runtime.IJavaObject
	{

		/// <summary>
		/// (Lcom/.../MessageAction;)Z takes one MessageAction and returns a Java boolean. Whatever
		/// the C# method returns is passed back to the Java caller.
		/// </summary>
		[global::Android.Runtime.Register ("shouldTriggerAction", "(Lcom/dortevik/messaging/core/MessageAction;)Z", "GetShouldTriggerAction_Lcom_dortevik_messaging_core_MessageAction_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		bool ShouldTriggerAction (global::Com.Dortevik.Messaging.Core.MessageAction p0);

		[global::Android.Runtime.Register ("onBrandMessengerConnectionStatusChanged", "(Lcom/dortevik/messaging/core/BrandMessengerConnectionStatus;)V", "GetOnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnBrandMessengerConnectionStatusChanged (global::Com.Dortevik.Messaging.Core.BrandMessengerConnectionStatus p0);

		/// <summary>
		/// ()V means no arguments and no result, so this call and OnBrandMessengerShown below carry
		/// no data beyond the fact that they were made.
		/// </summary>
		[global::Android.Runtime.Register ("onBrandMessengerHidden", "()V", "GetOnBrandMessengerHiddenHandler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnBrandMessengerHidden ();

		[global::Android.Runtime.Register ("onBrandMessengerShown", "()V", "GetOnBrandMessengerShownHandler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnBrandMessengerShown ();

		[global::Android.Runtime.Register ("onCardSummaryLoaded", "(Lcom/dortevik/messaging/core/CardSummary;)V", "GetOnCardSummaryLoaded_Lcom_dortevik_messaging_core_CardSummary_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnCardSummaryLoaded (global::Com.Dortevik.Messaging.Core.CardSummary p0);

		/// <summary>
		/// Handler names are built from the Java name and signature with / and ; turned into _. For
		/// example, onConversationEventReceived plus Lcom/.../ConversationEvent; gives
		/// GetOnConversationEventReceived_Lcom_..._ConversationEvent_Handler. Changing a signature
		/// means changing this name in step.
		/// </summary>
		[global::Android.Runtime.Register ("onConversationEventReceived", "(Lcom/dortevik/messaging/core/ConversationEvent;)V", "GetOnConversationEventReceived_Lcom_dortevik_messaging_core_ConversationEvent_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnConversationEventReceived (global::Com.Dortevik.Messaging.Core.ConversationEvent p0);

		/// <summary>
		/// The Java signature holds a raw java/util/List because Java generics are erased. The
		/// IConversation element type is stated only in this C# declaration.
		/// </summary>
		[global::Android.Runtime.Register ("onConversationsListUpdated", "(Ljava/util/List;)V", "GetOnConversationsListUpdated_Ljava_util_List_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnConversationsListUpdated (global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.IConversation> p0);

		[global::Android.Runtime.Register ("onInitializationStatusChanged", "(Lcom/dortevik/messaging/core/InitializationStatus;)V", "GetOnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnInitializationStatusChanged (global::Com.Dortevik.Messaging.Core.InitializationStatus p0);

		[global::Android.Runtime.Register ("onLoginComplete", "(Lcom/dortevik/messaging/core/LoginResult;)V", "GetOnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnLoginComplete (global::Com.Dortevik.Messaging.Core.LoginResult p0);

		[global::Android.Runtime.Register ("onLogoutComplete", "(Lcom/dortevik/messaging/core/LogoutResult;)V", "GetOnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnLogoutComplete (global::Com.Dortevik.Messaging.Core.LogoutResult p0);

		/// <summary>
		/// The Message and MessageUploadStatus parameters appear in the signature as two
		/// consecutive L...; entries before )V. Their order must stay as in the Java method, since
		/// the signature string is matched exactly.
		/// </summary>
		[global::Android.Runtime.Register ("onMessageSent", "(Lcom/dortevik/messaging/core/Message;Lcom/dortevik/messaging/core/MessageUploadStatus;)V", "GetOnMessageSent_Lcom_dortevik_messaging_core_Message_Lcom_dortevik_messaging_core_MessageUploadStatus_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnMessageSent (global::Com.Dortevik.Messaging.Core.Message p0, global::Com.Dortevik.Messaging.Core.MessageUploadStatus p1);

		/// <summary>
		/// onMessagesReceived and onMessagesReset share one signature, (Conversation, List)V. Only
		/// their Java names tell them apart, and each has its own handler name.
		/// </summary>
		[global::Android.Runtime.Register ("onMessagesReceived", "(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V", "GetOnMessagesReceived_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnMessagesReceived (global::Com.Dortevik.Messaging.Core.IConversation p0, global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Message> p1);

		[global::Android.Runtime.Register ("onMessagesReset", "(Lcom/dortevik/messaging/core/Conversation;Ljava/util/List;)V", "GetOnMessagesReset_Lcom_dortevik_messaging_core_Conversation_Ljava_util_List_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnMessagesReset (global::Com.Dortevik.Messaging.Core.IConversation p0, global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Message> p1);

		/// <summary>
		/// (MessageAction, PaymentStatus)V takes the same MessageAction type that
		/// ShouldTriggerAction receives, here paired with a PaymentStatus.
		/// </summary>
		[global::Android.Runtime.Register ("onPaymentProcessed", "(Lcom/dortevik/messaging/core/MessageAction;Lcom/dortevik/messaging/core/PaymentStatus;)V", "GetOnPaymentProcessed_Lcom_dortevik_messaging_core_MessageAction_Lcom_dortevik_messaging_core_PaymentStatus_Handler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnPaymentProcessed (global::Com.Dortevik.Messaging.Core.MessageAction p0, global::Com.Dortevik.Messaging.Core.PaymentStatus p1);

		[global::Android.Runtime.Register ("onUnreadCountChanged", "(Lcom/dortevik/messaging/core/Conversation;I)V", "GetOnUnreadCountChanged_Lcom_dortevik_messaging_core_Conversation_IHandler:Com.Dortevik.Messaging.Core.IConversationDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnUnreadCountChanged (global::Com.Dortevik.Messaging.Core.IConversation p0, int p1);
	}
}
