/*
 * Describes, for managed code, a Java callback interface whose single run method is handed an
 * InitializationResult.
 */
using Android.Runtime;

namespace Com.Qualtrics.Digital
{
	[global::Android.Runtime.Register ("com/qualtrics/digital/IQualtricsInitializationCallback", "", "Com.Qualtrics.Digital.IQualtricsInitializationCallbackInvoker")]
	public interface IQualtricsInitializationCallback : IJavaObject, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// The third Register argument names the handler-lookup method on the invoker type and the
		/// assembly that holds it, and the invoker wraps Java objects implementing this interface.
		/// </summary>
		[global::Android.Runtime.Register ("run", "(Lcom/qualtrics/digital/InitializationResult;)V", "GetRun_Lcom_qualtrics_digital_InitializationResult_Handler:Com.Qualtrics.Digital.IQualtricsInitializationCallbackInvoker, Bellalin.Mobile.Components.Bindings.Qualtrics.Droid")]
		void Run (global::Com.Qualtrics.Digital.InitializationResult p0);
	}
}
