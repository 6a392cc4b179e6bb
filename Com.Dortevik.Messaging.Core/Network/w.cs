/*
 * Binds a Java interface with one method, A, that takes four strings and returns a Retrofit Call.
 * Because all four arguments share one type, the compiler cannot catch them being passed in the
 * wrong order.
 */
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.Network {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core.network']/interface[@name='w']"
	[global::Android.Runtime.Register("com/dortevik/messaging/core/network/w", "", "Com.Dortevik.Messaging.Core.Network.IWInvoker")]
	public interface IW : global::Android.Runtime.IJavaObject
	{
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Dortevik.Messaging.Core.Network.IWInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, string p2, string p3);
	}
}
