/*
 * Declares three Java-called hooks, BeforeDisplay, BeforeNotification and BeforeSend. Each takes a
 * Message and returns a Message, so a C# implementation hands back the same or a different object
 * for Java to use. The first and third also receive the IConversationDetails view from this
 * namespace, while the second gets a Java String instead.
 */
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core']/interface[@name='MessageModifierDelegate']"
	[global::Android.Runtime.Register("com/dortevik/messaging/core/MessageModifierDelegate", "", "Com.Dortevik.Messaging.Core.IMessageModifierDelegateInvoker")]
	public interface IMessageModifierDelegate : global::Android.Runtime.IJavaObject
	{

		/// <summary>
		/// The type after the closing parenthesis, Lcom/.../Message;, is the return type. The C#
		/// result is therefore passed back to Java as that Message.
		/// </summary>
		[global::Android.Runtime.Register ("beforeDisplay", "(Lcom/dortevik/messaging/core/ConversationDetails;Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;", "GetBeforeDisplay_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_Handler:Com.Dortevik.Messaging.Core.IMessageModifierDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Com.Dortevik.Messaging.Core.Message BeforeDisplay (global::Com.Dortevik.Messaging.Core.IConversationDetails p0, global::Com.Dortevik.Messaging.Core.Message p1);

		/// <summary>
		/// Here the first argument is Ljava/lang/String;, marshalled to a C# string p0, in place of
		/// the conversation details taken by the other two hooks.
		/// </summary>
		[global::Android.Runtime.Register ("beforeNotification", "(Ljava/lang/String;Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;", "GetBeforeNotification_Ljava_lang_String_Lcom_dortevik_messaging_core_Message_Handler:Com.Dortevik.Messaging.Core.IMessageModifierDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Com.Dortevik.Messaging.Core.Message BeforeNotification (string p0, global::Com.Dortevik.Messaging.Core.Message p1);

		[global::Android.Runtime.Register ("beforeSend", "(Lcom/dortevik/messaging/core/ConversationDetails;Lcom/dortevik/messaging/core/Message;)Lcom/dortevik/messaging/core/Message;", "GetBeforeSend_Lcom_dortevik_messaging_core_ConversationDetails_Lcom_dortevik_messaging_core_Message_Handler:Com.Dortevik.Messaging.Core.IMessageModifierDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Com.Dortevik.Messaging.Core.Message BeforeSend (global::Com.Dortevik.Messaging.Core.IConversationDetails p0, global::Com.Dortevik.Messaging.Core.Message p1);
	}
}
