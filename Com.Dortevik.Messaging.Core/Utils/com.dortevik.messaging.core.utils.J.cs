using System;
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.Utils {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core.utils']/interface[@name='j']"
	[Register ("com/dortevik/messaging/core/utils/j", "", "Com.Dortevik.Messaging.Core.Utils.IJInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IJ : IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.utils']/interface[@name='j']/method[@name='a' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("a", "(Ljava/lang/Object;)Z", "GetA_Ljava_lang_Object_Handler:Com.Dortevik.Messaging.Core.Utils.IJInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		bool A (global::Java.Lang.Object p0);

	}
}
