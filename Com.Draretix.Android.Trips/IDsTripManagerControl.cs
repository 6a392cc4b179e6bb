/*
 * Declares the managed form of the Java control interface, whose one operation sets up the trip
 * manager from an Application and a builder; the Register attribute ties it to the Java type and
 * names IDsTripManagerControlInvoker for wrapping Java implementations.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Draretix.Android.Trips {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.draretix.android.trips']/interface[@name='DsTripManagerControl']"
	[Register ("com/draretix/android/trips/DsTripManagerControl", "", "Com.Draretix.Android.Trips.IDsTripManagerControlInvoker")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Interface implementors and Invoker are preserved by linker")]
	public interface IDsTripManagerControl : IJavaObject
	{

		/// <summary>
		/// The third argument names the handler method and its declaring type, which together
		/// supply the Java-to-managed callback.
		/// </summary>
		[Register ("initializeTripManager", "(Landroid/app/Application;Lcom/draretix/android/trips/DsTripManager$Builder;)V", "GetInitializeTripManager_Landroid_app_Application_Lcom_draretix_android_trips_DsTripManager_Builder_Handler:Com.Draretix.Android.Trips.IDsTripManagerControlInvoker, Bellalin.Mobile.Components.Bindings.Velleno.TripDetectionUmbrella.Droid")]
		void InitializeTripManager (global::Android.App.Application application, global::Com.Draretix.Android.Trips.DsTripManager.Builder builder);

	}
}
