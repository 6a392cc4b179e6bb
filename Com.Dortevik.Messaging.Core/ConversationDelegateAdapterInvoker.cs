/*
 * Concrete managed type for Java instances of the ConversationDelegateAdapter Java class that have
 * no more specific managed type. It adds no methods of its own. It supplies only a handle-taking
 * constructor and a member table tied to this type. All behaviour comes from the class it derives
 * from.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortevik.Messaging.Core {
	/// <summary>
	/// <para>Basic ConversationDelegate that forwards most methods. Can be used as a base class for partial-implementations.</para>
	/// </summary>
	/// <java-name>
	/// com/dortevik/messaging/core/ConversationDelegateAdapter
	/// </java-name>
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/ConversationDelegateAdapter", DoNotGenerateAcw=true)]
	internal class ConversationDelegateAdapterInvoker : global::Com.Dortevik.Messaging.Core.ConversationDelegateAdapter {

		/// <summary>
		/// Takes an existing JNI reference. Transfer says whether this wrapper now owns that
		/// reference and must release it.
		/// </summary>
		public ConversationDelegateAdapterInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker type rather than its base, so JniPeerMembers and ThresholdType
		/// report this type for wrapped objects.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dortevik/messaging/core/ConversationDelegateAdapter", typeof (ConversationDelegateAdapterInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
#pragma warning restore 1591
