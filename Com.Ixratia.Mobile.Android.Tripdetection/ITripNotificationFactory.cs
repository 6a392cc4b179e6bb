/*
 * Describes a Java interface whose implementations supply Android notifications for two points in
 * trip detection. Each getter's Register attribute maps it to a Java method and its JNI signature.
 * The attribute also names ITripNotificationFactoryInvoker as the managed type used to wrap Java
 * objects that implement this interface.
 */
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Ixratia.Mobile.Android.Tripdetection {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/interface[@name='TripNotificationFactory']"
	[Register ("com/ixratia/mobile/android/tripdetection/TripNotificationFactory", "", "Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactoryInvoker")]
	public interface ITripNotificationFactory : IJavaObject {
		/// <summary>
		/// Nullable because the Java getter may return null. Reading it calls
		/// getTripRecordingStartedNotification with no arguments.
		/// </summary>
		global::Android.App.Notification? TripRecordingStartedNotification {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/interface[@name='TripNotificationFactory']/method[@name='getTripRecordingStartedNotification' and count(parameter)=0]"
			[Register ("getTripRecordingStartedNotification", "()Landroid/app/Notification;", "GetGetTripRecordingStartedNotificationHandler:Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactoryInvoker, Bellalin.Mobile.Components.Bindings.Velleno.TripDetection.Droid")]
			get;
		}

		/// <summary>
		/// Same contract as TripRecordingStartedNotification, but it maps to
		/// getTripStartedNotification.
		/// </summary>
		global::Android.App.Notification? TripStartedNotification {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ixratia.mobile.android.tripdetection']/interface[@name='TripNotificationFactory']/method[@name='getTripStartedNotification' and count(parameter)=0]"
			[Register ("getTripStartedNotification", "()Landroid/app/Notification;", "GetGetTripStartedNotificationHandler:Com.Ixratia.Mobile.Android.Tripdetection.ITripNotificationFactoryInvoker, Bellalin.Mobile.Components.Bindings.Velleno.TripDetection.Droid")]
			get;
		}

	}
}
