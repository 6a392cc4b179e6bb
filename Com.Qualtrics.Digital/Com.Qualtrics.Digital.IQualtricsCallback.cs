/*
 * Describes, for managed code, a Java callback interface whose single method is handed a
 * TargetingResult.
 */
using Android.Runtime;

namespace Com.Qualtrics.Digital
{
	[global::Android.Runtime.Register ("com/qualtrics/digital/IQualtricsCallback", "", "Com.Qualtrics.Digital.IQualtricsCallbackInvoker")]
	public interface IQualtricsCallback : IJavaObject, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// The JNI signature means run takes one TargetingResult object and returns nothing (V
		/// stands for void).
		/// </summary>
		[global::Android.Runtime.Register ("run", "(Lcom/qualtrics/digital/TargetingResult;)V", "GetRun_Lcom_qualtrics_digital_TargetingResult_Handler:Com.Qualtrics.Digital.IQualtricsCallbackInvoker, Bellalin.Mobile.Components.Bindings.Qualtrics.Droid")]
		void Run (global::Com.Qualtrics.Digital.TargetingResult p0);
	}
}
