using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.Network
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core.network']/interface[@name='BrandMessengerApiClientCallback']"
	[global::Android.Runtime.Register("com/dortevik/messaging/core/network/BrandMessengerApiClientCallback", "", "Com.Dortevik.Messaging.Core.Network.IBrandMessengerApiClientCallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IBrandMessengerApiClientCallback : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.network']/interface[@name='BrandMessengerApiClientCallback']/method[@name='onResult' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='T']]"
		[global::Android.Runtime.Register ("onResult", "(ZILjava/lang/Object;)V", "GetOnResult_ZILjava_lang_Object_Handler:Com.Dortevik.Messaging.Core.Network.IBrandMessengerApiClientCallbackInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnResult (bool p0, int p1, global::Java.Lang.Object p2);
	}
}
