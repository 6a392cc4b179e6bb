/*
 * Describes, for managed code, a Java interface that receives an Android WebResourceRequest
 * together with a string and may supply a WebResourceResponse for it.
 */
using Android.Runtime;

namespace Com.Qualtrics.Digital
{
	[global::Android.Runtime.Register ("com/qualtrics/digital/IQualtricsRequestInterceptor", "", "Com.Qualtrics.Digital.IQualtricsRequestInterceptorInvoker")]
	public interface IQualtricsRequestInterceptor : IJavaObject, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// Both parameters and the result are nullable on the managed side, so an implementation
		/// may return null and Java then receives a null response.
		/// </summary>
		[global::Android.Runtime.Register ("handleRequest", "(Landroid/webkit/WebResourceRequest;Ljava/lang/String;)Landroid/webkit/WebResourceResponse;", "GetHandleRequest_Landroid_webkit_WebResourceRequest_Ljava_lang_String_Handler:Com.Qualtrics.Digital.IQualtricsRequestInterceptorInvoker, Bellalin.Mobile.Components.Bindings.Qualtrics.Droid")]
		global::Android.Webkit.WebResourceResponse? HandleRequest (global::Android.Webkit.IWebResourceRequest? p0, string? p1);
	}
}
