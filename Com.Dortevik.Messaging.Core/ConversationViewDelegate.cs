/*
 * Declares callbacks that Java code invokes on a C# implementation. A managed class implementing
 * it must be Java-backed, normally by deriving from Java.Lang.Object, so the runtime can route
 * each Java call through the registered handler to the matching C# method.
 */
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core']/interface[@name='ConversationViewDelegate']"
	[global::Android.Runtime.Register("com/dortevik/messaging/core/ConversationViewDelegate", "", "Com.Dortevik.Messaging.Core.IConversationViewDelegateInvoker")]
	public interface IConversationViewDelegate : global::Android.Runtime.IJavaObject
	{

		[global::Android.Runtime.Register ("onCreateConversationClick", "()V", "GetOnCreateConversationClickHandler:Com.Dortevik.Messaging.Core.IConversationViewDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnCreateConversationClick ();

		/// <summary>
		/// ([Ljava/lang/String;)V takes a Java String array, which arrives here as string[] p0, and
		/// returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("onRequestPermissionsCalled", "([Ljava/lang/String;)V", "GetOnRequestPermissionsCalled_arrayLjava_lang_String_Handler:Com.Dortevik.Messaging.Core.IConversationViewDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnRequestPermissionsCalled (string[] p0);

		[global::Android.Runtime.Register ("onStartActivityCalled", "(Landroid/content/Intent;)V", "GetOnStartActivityCalled_Landroid_content_Intent_Handler:Com.Dortevik.Messaging.Core.IConversationViewDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnStartActivityCalled (global::Android.Content.Intent p0);

		/// <summary>
		/// The Z in ()Z is a Java boolean. This is the only member of this interface whose return
		/// value goes back to the Java caller.
		/// </summary>
		[global::Android.Runtime.Register ("shouldCreateCustomConversationFlow", "()Z", "GetShouldCreateCustomConversationFlowHandler:Com.Dortevik.Messaging.Core.IConversationViewDelegateInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		bool ShouldCreateCustomConversationFlow ();
	}
}
