/*
 * Concrete managed type for Java ConversationViewDelegateAdapter objects that have no managed
 * subclass of their own, so the runtime can wrap them even though the adapter type is abstract. It
 * adds no behaviour: the four callbacks are inherited and call into Java.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core {
	/// <summary>
	/// <para>Basic ConversationViewDelegate implementation that forwards most methods. Can be used as a base class for partial-implementations.</para>
	/// </summary>
	/// <java-name>
	/// com/dortevik/messaging/core/ConversationViewDelegateAdapter
	/// </java-name>
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/ConversationViewDelegateAdapter", DoNotGenerateAcw=true)]
	internal class ConversationViewDelegateAdapterInvoker : global::Com.Dortevik.Messaging.Core.ConversationViewDelegateAdapter {

		public ConversationViewDelegateAdapterInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Member table for the same Java class but tied to the invoker type, which JniPeerMembers
		/// and ThresholdType report for these objects.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/ConversationViewDelegateAdapter", typeof (ConversationViewDelegateAdapterInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
#pragma warning restore 1591
