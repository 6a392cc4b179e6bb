/*
 * Wraps the abstract Java filter type that Fetch and FetchAll accept in their filters collections,
 * along with its date-range subtype. Date creates a Java filter from a start and end date, with an
 * optional time zone. It uses the same start-create, set-handle, finish-create steps as the
 * TripService constructor. FilterInvoker is a concrete class the runtime can instantiate when it
 * must wrap a Java filter with no more specific managed type, since Filter itself is abstract and
 * cannot be created.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixratia.Mobile.Android.Portal.Trip
{
	public sealed partial class TripService {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService.Filter']"
		[global::Android.Runtime.Register("com/ixratia/mobile/android/portal/trip/TripService$Filter", DoNotGenerateAcw = true)]
		public abstract partial class Filter : global::Java.Lang.Object {
			/// <summary>
			/// Member table for the abstract Java Filter class. Subtypes keep their own tables so
			/// their lookups resolve against their own Java classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/portal/trip/TripService$Filter", typeof (Filter));

			/// <summary>
			/// Handle of the Java Filter class, which hides the one inherited from
			/// Java.Lang.Object.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Directs inherited helpers to Filter's member table rather than Java.Lang.Object's.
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
			/// Protected, so only subclasses such as Date and FilterInvoker wrap existing Java
			/// references through it.
			/// </summary>
			protected Filter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Matches a Java constructor whose single parameter is a Kotlin
			/// DefaultConstructorMarker. The marker is forwarded as a handle, and null becomes a
			/// null reference.
			/// </summary>
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Filter (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java construction when the base constructor has already bound a handle.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Passing GetType() lets StartCreateInstance choose the Java class for the
					// actual managed type when a subclass is being built. SetHandle then binds the
					// new object before FinishCreateInstance runs the constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService.Filter.Date']"
			[global::Android.Runtime.Register("com/ixratia/mobile/android/portal/trip/TripService$Filter$Date", DoNotGenerateAcw = true)]
			public sealed partial class Date : global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Filter {
				/// <summary>
				/// Date's own member table, so its constructor lookups resolve against
				/// TripService$Filter$Date rather than the parent Filter class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/portal/trip/TripService$Filter$Date", typeof (Date));

				/// <summary>
				/// Handle of the Java date filter class, which hides Filter's member of the same
				/// name.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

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
				/// Wraps an existing Java date filter, for example one returned by GetObject.
				/// </summary>
				internal Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService.Filter.Date']/constructor[@name='TripService.Filter.Date' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='java.util.Date']]"
				[Register (".ctor", "(Ljava/util/Date;Ljava/util/Date;)V", "")]
				public unsafe Date (global::Java.Util.Date start, global::Java.Util.Date end)
					: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A non-zero handle means a Java object is already bound and must not be
					// constructed again. Neither date is checked here; each is passed by handle,
					// and null becomes a null reference.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [2];
						__args [0] = new JniArgumentValue ((start == null) ? IntPtr.Zero : ((global::Java.Lang.Object) start).Handle);
						__args [1] = new JniArgumentValue ((end == null) ? IntPtr.Zero : ((global::Java.Lang.Object) end).Handle);
						// Allocate, bind, then construct, in the same order as the other
						// constructors, using the two-date signature.
						var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Date;Ljava/util/Date;)V", GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Date;Ljava/util/Date;)V", this, __args);
					} finally {
						// Both date wrappers stay reachable until Java has finished reading their
						// handles.
						GC.KeepAlive (start);
						GC.KeepAlive (end);
					}
				}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixratia.mobile.android.portal.trip']/class[@name='TripService.Filter.Date']/constructor[@name='TripService.Filter.Date' and count(parameter)=3 and parameter[1][@type='java.util.Date'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='java.util.TimeZone']]"
				[Register (".ctor", "(Ljava/util/Date;Ljava/util/Date;Ljava/util/TimeZone;)V", "")]
				public unsafe Date (global::Java.Util.Date start, global::Java.Util.Date end, global::Java.Util.TimeZone timeZone)
					: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Same steps as the two-date constructor, with a time zone passed third to
					// match the signature's parameter order. A null time zone reaches Java as
					// null.
					if (Handle != IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [3];
						__args [0] = new JniArgumentValue ((start == null) ? IntPtr.Zero : ((global::Java.Lang.Object) start).Handle);
						__args [1] = new JniArgumentValue ((end == null) ? IntPtr.Zero : ((global::Java.Lang.Object) end).Handle);
						__args [2] = new JniArgumentValue ((timeZone == null) ? IntPtr.Zero : ((global::Java.Lang.Object) timeZone).Handle);
						var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Date;Ljava/util/Date;Ljava/util/TimeZone;)V", GetType (), __args);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Date;Ljava/util/Date;Ljava/util/TimeZone;)V", this, __args);
					} finally {
						GC.KeepAlive (start);
						GC.KeepAlive (end);
						// All three wrappers stay reachable until the Java constructor returns.
						GC.KeepAlive (timeZone);
					}
				}
			}
		}

		[global::Android.Runtime.Register ("com/ixratia/mobile/android/portal/trip/TripService$Filter", DoNotGenerateAcw = true)]
		internal partial class FilterInvoker : global::Com.Ixratia.Mobile.Android.Portal.Trip.TripService.Filter {
			/// <summary>
			/// Uses the same Java class name as Filter, so this wrapper resolves members against
			/// the abstract Java class itself.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixratia/mobile/android/portal/trip/TripService$Filter", typeof (FilterInvoker));

			/// <summary>
			/// Public constructor with the handle-and-ownership shape the runtime uses when it must
			/// create a managed wrapper for a Java Filter that has no more specific binding.
			/// </summary>
			public FilterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Only JniPeerMembers and ThresholdType are overridden. ThresholdClass is inherited
			/// from Filter, which names the same Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}
	}
}
