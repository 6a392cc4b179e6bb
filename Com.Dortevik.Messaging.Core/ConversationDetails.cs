/*
 * Exposes a Java conversation-details object to C# as read-only properties. Each getter's Register
 * attribute binds it to a Java getter by name and JNI signature. Each connector string names the
 * handler on the invoker type that supplies the native callback. Data only flows from Java to the
 * caller, since there are no setters. Dates stay as java.util.Date and maps keep Java values, so
 * callers convert them themselves.
 */
using Android.Runtime;

namespace Com.Dortevik.Messaging.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortevik.messaging.core']/interface[@name='ConversationDetails']"
	[global::Android.Runtime.Register("com/dortevik/messaging/core/ConversationDetails", "", "Com.Dortevik.Messaging.Core.IConversationDetailsInvoker")]
	public interface IConversationDetails : global::Android.Runtime.IJavaObject
	{

		/// <summary>
		/// The signature ()Ljava/util/Date; means no arguments and a java.util.Date result. It
		/// arrives as Java.Util.Date, not System.DateTime, so any conversion is the caller's job.
		/// </summary>
		global::Java.Util.Date BusinessLastRead {
			[global::Android.Runtime.Register ("getBusinessLastRead", "()Ljava/util/Date;", "GetGetBusinessLastReadHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}

		string Description {
			[global::Android.Runtime.Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}

		string DisplayName {
			[global::Android.Runtime.Register ("getDisplayName", "()Ljava/lang/String;", "GetGetDisplayNameHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}

		string IconUrl {
			[global::Android.Runtime.Register ("getIconUrl", "()Ljava/lang/String;", "GetGetIconUrlHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}

		string Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}

		global::Java.Util.Date LastRead {
			[global::Android.Runtime.Register ("getLastRead", "()Ljava/util/Date;", "GetGetLastReadHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}

		global::Java.Util.Date LastUpdatedAt {
			[global::Android.Runtime.Register ("getLastUpdatedAt", "()Ljava/util/Date;", "GetGetLastUpdatedAtHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}

		/// <summary>
		/// Java generics are erased, so the signature only says java/util/List. The Message element
		/// type comes solely from this C# declaration and must match what the Java side stores.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Message> Messages {
			[global::Android.Runtime.Register ("getMessages", "()Ljava/util/List;", "GetGetMessagesHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}

		/// <summary>
		/// Map values arrive as Java.Lang.Object, so a reader has to cast or convert each value to
		/// its concrete type. Only the keys become C# strings.
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> Metadata {
			[global::Android.Runtime.Register ("getMetadata", "()Ljava/util/Map;", "GetGetMetadataHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}

		global::System.Collections.Generic.IList<global::Com.Dortevik.Messaging.Core.Participant> Participants {
			[global::Android.Runtime.Register ("getParticipants", "()Ljava/util/List;", "GetGetParticipantsHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}

		int UnreadCount {
			[global::Android.Runtime.Register ("getUnreadCount", "()I", "GetGetUnreadCountHandler:Com.Dortevik.Messaging.Core.IConversationDetailsInvoker, Bellalin.Mobile.Components.Bindings.Dortevik.Droid")]
			get;
		}
	}
}
