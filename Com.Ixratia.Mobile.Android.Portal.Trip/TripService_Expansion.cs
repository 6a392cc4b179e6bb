/*
 * Wraps the Java enum TripService$Expansion so C# code can use its EVENTS, GEOMETRY and SCORES
 * constants, the values Fetch and FetchAll accept in their expansions collections. Each constant
 * property reads the Java static field on every access and wraps the result. There is no public
 * constructor, so instances come only from those fields or from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixratia.Mobile.Android.Portal.Trip
{
	public sealed partial class TripService {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService.Expansion']"
		[global::Android.Runtime.Register("com/ixratia/mobile/android/portal/trip/TripService$Expansion", DoNotGenerateAcw = true)]
		public sealed partial class Expansion : global::Java.Lang.Enum {
			/// <summary>
			/// Member table for the Java enum class. The static field lookups below resolve their
			/// "NAME.type" strings against it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/portal/trip/TripService$Expansion", typeof (Expansion));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService.Expansion']/field[@name='EVENTS']"
			[Register ("EVENTS")]
			public static global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion Events {
				// GetObjectValue returns a local reference to the Java constant, and GetObject
				// wraps it and takes over that reference. Geometry and Scores follow the same
				// steps with their own field names.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion> (_members.StaticFields.GetObjectValue ("EVENTS.Lcom/ixratia/mobile/android/portal/trip/TripService$Expansion;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService.Expansion']/field[@name='GEOMETRY']"
			[Register ("GEOMETRY")]
			public static global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion Geometry {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion> (_members.StaticFields.GetObjectValue ("GEOMETRY.Lcom/ixratia/mobile/android/portal/trip/TripService$Expansion;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService.Expansion']/field[@name='SCORES']"
			[Register ("SCORES")]
			public static global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion Scores {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Expansion> (_members.StaticFields.GetObjectValue ("SCORES.Lcom/ixratia/mobile/android/portal/trip/TripService$Expansion;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Raw handle of the Java enum class itself, which hides the one inherited from
			/// Java.Lang.Enum.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the inherited machinery at the enum's own member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor. It wraps an existing Java enum value, with transfer saying
			/// whether the reference is taken over.
			/// </summary>
			internal Expansion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
