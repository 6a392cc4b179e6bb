namespace Com.Dortevik.Messaging.Core {

	/// <summary>
	/// <para>This class is for when a Business/Organization/Brand wants to let a third-party, aka an integrator, use the Dortevik Messaging Android SDK, on its behalf. The Business/Organization/Brand uses Conversation App and the integrator accesses a set of APIs to it through Layer.</para>
	/// </summary>
	/// <java-name>
	/// com/dortevik/messaging/core/ConversationDelegate
	/// </java-name>
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/ConversationDelegate", DoNotGenerateAcw=true)]
	abstract public class ConversationDelegate : global::Java.Lang.Object {
		/// <java-name>
		/// INTEGRATOR_DELEGATE
		/// </java-name>
		[global::Android.Runtime.Register ("INTEGRATOR_DELEGATE")]
		public const int IntegratorDelegate = (int) (0);

		/// <summary>
		/// Internal, so only this assembly can derive from the type.
		/// </summary>
		internal ConversationDelegate ()
		{
		}
	}



	/// <summary>
	/// Registered to the same Java type as ConversationDelegate, and marked obsolete as an error,
	/// so any remaining use fails to compile.
	/// </summary>
	[global::Android.Runtime.Register ("com/dortevik/messaging/core/ConversationDelegate", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'ConversationDelegate' type. This type will be removed in a future release.", true)]
	public abstract class ConversationDelegateConsts : ConversationDelegate
	{
		/// <summary>
		/// Private, so the alias can never be instantiated or subclassed.
		/// </summary>
		private ConversationDelegateConsts ()
		{
		}
	}
}
