using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.Service {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='a']"
	[Register ("com/dortevik/messaging/core/service/a", "", "Com.Dortevik.Messaging.Core.Service.IAInvoker")]
	public interface IA : IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='a']/method[@name='a' and count(parameter)=3 and parameter[1][@type='com.dortevik.messaging.core.BrandMessengerCallback.Response'] and parameter[2][@type='com.dortevik.messaging.core.model.MessageDto'] and parameter[3][@type='com.dortevik.messaging.core.BrandMessengerCallback']]"
		[Register ("a", "(Lcom/dortevik/messaging/core/BrandMessengerCallback$Response;Lcom/dortevik/messaging/core/model/MessageDto;Lcom/dortevik/messaging/core/BrandMessengerCallback;)V", "GetA_Lcom_dortevik_messaging_core_BrandMessengerCallback_Response_Lcom_dortevik_messaging_core_model_MessageDto_Lcom_dortevik_messaging_core_BrandMessengerCallback_Handler:Com.Dortevik.Messaging.Core.Service.IAInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void A (global::Com.Dortevik.Messaging.Core.BrandMessengerCallbackResponse p0, global::Com.Dortevik.Messaging.Core.Model.MessageDto p1, global::Com.Dortevik.Messaging.Core.IBrandMessengerCallback p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='a']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.model.CardSummaryDto']]"
		[Register ("a", "(Lcom/dortevik/messaging/core/model/CardSummaryDto;)V", "GetA_Lcom_dortevik_messaging_core_model_CardSummaryDto_Handler:Com.Dortevik.Messaging.Core.Service.IAInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void A (global::Com.Dortevik.Messaging.Core.Model.CardSummaryDto p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='a']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.model.ConversationEventDto']]"
		[Register ("a", "(Lcom/dortevik/messaging/core/model/ConversationEventDto;)V", "GetA_Lcom_dortevik_messaging_core_model_ConversationEventDto_Handler:Com.Dortevik.Messaging.Core.Service.IAInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void A (global::Com.Dortevik.Messaging.Core.Model.ConversationEventDto p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='a']/method[@name='a' and count(parameter)=2 and parameter[1][@type='com.dortevik.messaging.core.model.MessageActionDto'] and parameter[2][@type='com.dortevik.messaging.core.PaymentStatus']]"
		[Register ("a", "(Lcom/dortevik/messaging/core/model/MessageActionDto;Lcom/dortevik/messaging/core/PaymentStatus;)V", "GetA_Lcom_dortevik_messaging_core_model_MessageActionDto_Lcom_dortevik_messaging_core_PaymentStatus_Handler:Com.Dortevik.Messaging.Core.Service.IAInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void A (global::Com.Dortevik.Messaging.Core.Model.MessageActionDto p0, global::Com.Dortevik.Messaging.Core.PaymentStatus p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='a']/method[@name='onBrandMessengerConnectionStatusChanged' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.BrandMessengerConnectionStatus']]"
		[Register ("onBrandMessengerConnectionStatusChanged", "(Lcom/dortevik/messaging/core/BrandMessengerConnectionStatus;)V", "GetOnBrandMessengerConnectionStatusChanged_Lcom_dortevik_messaging_core_BrandMessengerConnectionStatus_Handler:Com.Dortevik.Messaging.Core.Service.IAInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnBrandMessengerConnectionStatusChanged (global::Com.Dortevik.Messaging.Core.BrandMessengerConnectionStatus p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='a']/method[@name='onConversationsListUpdated' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("onConversationsListUpdated", "(Ljava/util/List;)V", "GetOnConversationsListUpdated_Ljava_util_List_Handler:Com.Dortevik.Messaging.Core.Service.IAInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnConversationsListUpdated (global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Model.ConversationDto> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='a']/method[@name='onInitializationStatusChanged' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.InitializationStatus']]"
		[Register ("onInitializationStatusChanged", "(Lcom/dortevik/messaging/core/InitializationStatus;)V", "GetOnInitializationStatusChanged_Lcom_dortevik_messaging_core_InitializationStatus_Handler:Com.Dortevik.Messaging.Core.Service.IAInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnInitializationStatusChanged (global::Com.Dortevik.Messaging.Core.InitializationStatus p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='a']/method[@name='onLoginComplete' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.LoginResult']]"
		[Register ("onLoginComplete", "(Lcom/dortevik/messaging/core/LoginResult;)V", "GetOnLoginComplete_Lcom_dortevik_messaging_core_LoginResult_Handler:Com.Dortevik.Messaging.Core.Service.IAInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnLoginComplete (global::Com.Dortevik.Messaging.Core.LoginResult p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortevik.messaging.core.service']/interface[@name='a']/method[@name='onLogoutComplete' and count(parameter)=1 and parameter[1][@type='com.dortevik.messaging.core.LogoutResult']]"
		[Register ("onLogoutComplete", "(Lcom/dortevik/messaging/core/LogoutResult;)V", "GetOnLogoutComplete_Lcom_dortevik_messaging_core_LogoutResult_Handler:Com.Dortevik.Messaging.Core.Service.IAInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		void OnLogoutComplete (global::Com.Dortevik.Messaging.Core.LogoutResult p0);

	}
}
