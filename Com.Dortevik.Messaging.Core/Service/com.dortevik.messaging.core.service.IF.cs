using System;
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.Service {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='f']"
	[Register ("com/dortevik/messaging/core/service/f", "", "Com.Dortevik.Messaging.Core.Service.IFInvoker")]
	public interface IF : IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='f']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.model.MessageDto']]"
		[Register ("a", "(Lcom/dortevik/messaging/core/model/MessageDto;)V", "GetA_Lcom_dortevik_messaging_core_model_MessageDto_Handler:Com.Dortevik.Messaging.Core.Service.IFInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void A (global::Com.Dortevik.Messaging.Core.Model.MessageDto p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='f']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)V", "GetA_Ljava_lang_String_Handler:Com.Dortevik.Messaging.Core.Service.IFInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void A (string p0);

	}
}
