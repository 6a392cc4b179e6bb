/*
 * Binds a Java interface whose twenty-three methods each return a Retrofit Call as ICall. Every
 * method takes a string first, and most add a second string followed by a model DTO or another
 * value. In Java they share the names a, b or c and differ by parameter list, so each Register
 * signature, not the C# name alone, picks the Java method reached. The caller runs a returned Call
 * through execute or enqueue. Retrofit allows each Call one run, so repeating a request needs a
 * clone or a fresh call.
 */
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.Network {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core.network']/interface[@name='l']"
	[global::Android.Runtime.Register("com/dortevik/messaging/core/network/l", "", "Com.Dortevik.Messaging.Core.Network.ILInvoker")]
	public interface IL : global::Android.Runtime.IJavaObject
	{
		/// <summary>
		/// This is the only overload with a single argument. Its signature
		/// (Ljava/lang/String;)Lretrofit2/Call; differs from the following ones only by the absent
		/// second parameter.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0);

		/// <summary>
		/// From here through the PostLoginDto overload, each A takes one string plus one DTO, and
		/// C# picks among them by the static type of p1. A bare null for p1 does not compile, since
		/// several overloads, including A(string, string), accept it.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostAppUserDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostAppUserDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, global::Com.Dortevik.Messaging.Core.Model.PostAppUserDto p1);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostClientIdDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostClientIdDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, global::Com.Dortevik.Messaging.Core.Model.PostClientIdDto p1);

		/// <summary>
		/// These overloads differ only by DTO class. Adding another overload whose parameter type
		/// is a base or derived class of an existing DTO could make current calls ambiguous or
		/// re-route them.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostConsumeAuthCodeDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostConsumeAuthCodeDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, global::Com.Dortevik.Messaging.Core.Model.PostConsumeAuthCodeDto p1);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostLoginDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostLoginDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, global::Com.Dortevik.Messaging.Core.Model.PostLoginDto p1);

		/// <summary>
		/// This has the same C# shape as B(string, string) and C(string, string) below. Only the
		/// Java names a, b and c tell these three apart.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/AppUserDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_AppUserDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.AppUserDto p2);

		/// <summary>
		/// This is the longest signature: two strings, an author DTO, a metadata DTO and an OkHttp
		/// MultipartBody.Part. JNI writes a nested class with $, so okhttp3/MultipartBody$Part is
		/// the Part class inside MultipartBody, bound here as MultipartBody.Part.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostAuthorDto;Lcom/dortevik/messaging/core/model/PostMetadataDto;Lokhttp3/MultipartBody$Part;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostAuthorDto_Lcom_dortevik_messaging_core_model_PostMetadataDto_Lokhttp3_MultipartBody_Part_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.PostAuthorDto p2, global::Com.Dortevik.Messaging.Core.Model.PostMetadataDto p3, global::Square.OkHttp3.MultipartBody.Part p4);

		/// <summary>
		/// Each overload from here through ValidateFieldDto, like the AppUserDto one above, has the
		/// shape (string, string, DTO), and C# resolves among them only by the DTO's static type. A
		/// bare null as p2 fails to compile as ambiguous.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostConversationActivityDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostConversationActivityDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.PostConversationActivityDto p2);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostCreateConversationDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostCreateConversationDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.PostCreateConversationDto p2);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostLogoutDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostLogoutDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.PostLogoutDto p2);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostNewMessageDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostNewMessageDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.PostNewMessageDto p2);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostPostbackDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostPostbackDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.PostPostbackDto p2);

		/// <summary>
		/// A and B both accept (string, string, PostStripeDto) with identical parameter lists. Only
		/// the Java method name, a or b, separates them, so calling the other letter compiles but
		/// reaches a different Java method.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostStripeDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostStripeDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.PostStripeDto p2);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostSubscribeDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostSubscribeDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.PostSubscribeDto p2);

		/// <summary>
		/// The return type Lretrofit2/Call; is raw in JNI because the response type is erased.
		/// ICall therefore carries no C# type for the body, and the caller casts what the call
		/// yields.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostUpdateConversationDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostUpdateConversationDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.PostUpdateConversationDto p2);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/SubmitFormDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_SubmitFormDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.SubmitFormDto p2);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/ValidateFieldDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_ValidateFieldDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.ValidateFieldDto p2);

		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;I)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, int p2);

		/// <summary>
		/// This is the only overload with three strings before a DTO. Argument order matters, since
		/// all three share one type and the compiler cannot catch a swap.
		/// </summary>
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostPushTokenDto;)Lretrofit2/Call;", "GetA_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostPushTokenDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall A (string p0, string p1, string p2, global::Com.Dortevik.Messaging.Core.Model.PostPushTokenDto p3);

		/// <summary>
		/// B(string, string) mirrors A(string, string) and C(string, string) exactly, so choosing
		/// the wrong letter still compiles.
		/// </summary>
		[global::Android.Runtime.Register ("b", "(Ljava/lang/String;Ljava/lang/String;)Lretrofit2/Call;", "GetB_Ljava_lang_String_Ljava_lang_String_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall B (string p0, string p1);

		[global::Android.Runtime.Register ("b", "(Ljava/lang/String;Ljava/lang/String;Lcom/dortevik/messaging/core/model/PostStripeDto;)Lretrofit2/Call;", "GetB_Ljava_lang_String_Ljava_lang_String_Lcom_dortevik_messaging_core_model_PostStripeDto_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall B (string p0, string p1, global::Com.Dortevik.Messaging.Core.Model.PostStripeDto p2);

		/// <summary>
		/// Connector names follow the signature with / and ; replaced by _. So
		/// (Ljava/lang/String;Ljava/lang/String;) yields
		/// GetC_Ljava_lang_String_Ljava_lang_String_Handler, which must match the method on the
		/// invoker exactly.
		/// </summary>
		[global::Android.Runtime.Register ("c", "(Ljava/lang/String;Ljava/lang/String;)Lretrofit2/Call;", "GetC_Ljava_lang_String_Ljava_lang_String_Handler:Com.Dortevik.Messaging.Core.Network.ILInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Square.Retrofit2.ICall C (string p0, string p1);
	}
}
