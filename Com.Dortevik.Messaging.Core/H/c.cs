/*
 * Binds a Java interface with six parameterless methods, A through F. Register maps each one to
 * the Java method of the same lowercase letter, and each returns one object reference. Only two
 * return types are readable by name here: B returns an authentication delegate interface and E
 * returns an Android Handler.
 */
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core.H {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core.h']/interface[@name='c']"
	[global::Android.Runtime.Register("com/dortevik/messaging/core/h/c", "", "Com.Dortevik.Messaging.Core.H.ICInvoker")]
	public interface IC : global::Android.Runtime.IJavaObject
	{

		/// <summary>
		/// The L...; form names a full Java class path, here the lowercase class m in the network
		/// package, which this binding maps to the C# type Network.M.
		/// </summary>
		[global::Android.Runtime.Register ("a", "()Lcom/dortevik/messaging/core/network/m;", "GetAHandler:Com.Dortevik.Messaging.Core.H.ICInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Com.Dortevik.Messaging.Core.Network.M A ();

		[global::Android.Runtime.Register ("b", "()Lcom/dortevik/messaging/core/AuthenticationDelegate;", "GetBHandler:Com.Dortevik.Messaging.Core.H.ICInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Com.Dortevik.Messaging.Core.IAuthenticationDelegate B ();

		[global::Android.Runtime.Register ("c", "()Lcom/dortevik/messaging/core/i/h;", "GetCHandler:Com.Dortevik.Messaging.Core.H.ICInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Com.Dortevik.Messaging.Core.I.H C ();

		[global::Android.Runtime.Register ("d", "()Lcom/dortevik/messaging/core/service/i;", "GetDHandler:Com.Dortevik.Messaging.Core.H.ICInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Com.Dortevik.Messaging.Core.Service.I D ();

		/// <summary>
		/// ()Landroid/os/Handler; returns the platform Handler class itself, so the result is an
		/// Android.OS.Handler with no binding-specific type in between.
		/// </summary>
		[global::Android.Runtime.Register ("e", "()Landroid/os/Handler;", "GetEHandler:Com.Dortevik.Messaging.Core.H.ICInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Android.OS.Handler E ();

		[global::Android.Runtime.Register ("f", "()Lcom/dortevik/messaging/core/service/d;", "GetFHandler:Com.Dortevik.Messaging.Core.H.ICInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
		global::Com.Dortevik.Messaging.Core.Service.D F ();
	}
}
