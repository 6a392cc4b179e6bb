/*
 * Gives managed code a Java survey fragment: a factory that builds one from a URL and three
 * identifier strings, and direct access to its Java field webRequestBody. InterceptRequestOverride
 * is JavaScript that saves XMLHttpRequest's open and send as origOpen and origSend, records each
 * request's method and URL at open, and when a non-empty body is sent passes method, URL and body
 * to android.recordPayload before sending. A global android object with recordPayload must exist
 * in the page, or sending a body throws before origSend runs. The script must run once per page; a
 * second run would save the patched open as origOpen, making it call itself.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.Qualtrics.Digital
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsSurveyFragment']"
	[global::Android.Runtime.Register ("com/qualtrics/digital/QualtricsSurveyFragment", DoNotGenerateAcw=true)]
	public partial class QualtricsSurveyFragment : global::Android.App.Fragment {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsSurveyFragment']/field[@name='INTERCEPT_REQUEST_OVERRIDE']"
		[Register ("INTERCEPT_REQUEST_OVERRIDE")]
		public const string InterceptRequestOverride = (string) "XMLHttpRequest.prototype.origOpen = XMLHttpRequest.prototype.open;\nXMLHttpRequest.prototype.open = function(method, url, async, user, password) {\n    // these will be the key to retrieve the payload\n    this.recordedMethod = method;\n    this.recordedUrl = url;\n    this.origOpen(method, url, async, user, password);\n};\nXMLHttpRequest.prototype.origSend = XMLHttpRequest.prototype.send;\nXMLHttpRequest.prototype.send = function(body) {\n    // interceptor is a Kotlin interface added in WebView\n    if(body) android.recordPayload(this.recordedMethod, this.recordedUrl, body);\n    this.origSend(body);\n};";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsSurveyFragment']/field[@name='LOG_TAG']"
		[Register ("LOG_TAG")]public const string LogTag = (string) "Qualtrics";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsSurveyFragment']/field[@name='webRequestBody']"
		[Register ("webRequestBody")]
		public string? WebRequestBody {
			// Reads the Java field itself, not a getter; GetString copies the text and releases
			// the local reference from GetObjectValue, and a Java null gives null.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("webRequestBody.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The Java field keeps its own reference to the string, so the local reference is
				// deleted once SetValue finishes, also when it throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("webRequestBody.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Resolves this class's field and method IDs, caching each under its name-plus-signature
		/// key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/qualtrics/digital/QualtricsSurveyFragment", typeof (QualtricsSurveyFragment));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer controls who owns
		/// javaReference.
		/// </summary>
		protected QualtricsSurveyFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsSurveyFragment']/constructor[@name='QualtricsSurveyFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe QualtricsSurveyFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the peer is being attached to an existing Java
			// object, so nothing new is allocated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// GetType() lets a managed subclass allocate its own Java class; the handle is
				// bound before the Java constructor runs so callbacks during construction find
				// this peer.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.qualtrics.digital']/class[@name='QualtricsSurveyFragment']/method[@name='newInstance' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("newInstance", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/qualtrics/digital/QualtricsSurveyFragment;", "")]
		public static unsafe global::Com.Qualtrics.Digital.QualtricsSurveyFragment? NewInstance (string? url, string? interceptID, string? creativeID, string? actionSetID)
		{
			// All four Java strings are created before the try, so the finally deletes each of
			// them whether the call returns or throws.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_interceptID = JNIEnv.NewString (interceptID);
			IntPtr native_creativeID = JNIEnv.NewString (creativeID);
			IntPtr native_actionSetID = JNIEnv.NewString (actionSetID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_interceptID);
				__args [2] = new JniArgumentValue (native_creativeID);
				__args [3] = new JniArgumentValue (native_actionSetID);
				// Every argument is a string, so a swapped pair still matches the JNI signature;
				// the order must stay url, interceptID, creativeID, actionSetID.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/qualtrics/digital/QualtricsSurveyFragment;", __args);
				// GetObject takes over the returned local reference and reuses an existing peer
				// when there is one; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Qualtrics.Digital.QualtricsSurveyFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_interceptID);
				JNIEnv.DeleteLocalRef (native_creativeID);
				JNIEnv.DeleteLocalRef (native_actionSetID);
			}
		}
	}
}
