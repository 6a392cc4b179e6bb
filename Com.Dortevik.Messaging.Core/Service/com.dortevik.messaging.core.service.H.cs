using System;
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.Service {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='h']"
	[Register ("com/dortevik/messaging/core/service/h", "", "Com.Dortevik.Messaging.Core.Service.IHInvoker")]
	public interface IH : IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='h']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()V", "GetAHandler:Com.Dortevik.Messaging.Core.Service.IHInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void A ();

	}
}
