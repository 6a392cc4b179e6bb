using System;
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.Utils {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core.utils']/interface[@name='FormValidationListener']"
	[Register ("com/dortevik/messaging/core/utils/FormValidationListener", "", "Com.Dortevik.Messaging.Core.Utils.IFormValidationListenerInvoker")]
	public interface IFormValidationListener : IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.utils']/interface[@name='FormValidationListener']/method[@name='onFormValidated' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.utils.ValidationResponseState']]"
		[Register ("onFormValidated", "(Lcom/dortevik/messaging/core/utils/ValidationResponseState;)V", "GetOnFormValidated_Lcom_dortevik_messaging_core_utils_ValidationResponseState_Handler:Com.Dortevik.Messaging.Core.Utils.IFormValidationListenerInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnFormValidated (global::Com.Dortevik.Messaging.Core.Utils.ValidationResponseState p0);

	}
}
