/*
 * Binds a Java interface as a managed interface whose single read-only string property is backed
 * by the Java method getValue; implementers and Java-side callers are connected through the
 * invoker type named in the Register attribute.
 */
using System;
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.Utils {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core.utils']/interface[@name='l']"
	[Register ("com/dortevik/messaging/core/utils/l", "", "Com.Dortevik.Messaging.Core.Utils.ILInvoker")]
	public interface IL : IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.utils']/interface[@name='l']/method[@name='getValue' and count(parameter)=0]"
		string Value {
			// The signature "()Ljava/lang/String;" means no arguments and a Java String result;
			// the handler named here lets Java call a managed implementation of this getter.
			[Register ("getValue", "()Ljava/lang/String;", "GetGetValueHandler:Com.Dortevik.Messaging.Core.Utils.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")] get;
		}

	}
}
