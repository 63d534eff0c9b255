/*
 * Gives managed code access to the Java ClientSessionRefresher object returned by its static
 * getInstance method. Every read of Instance makes a new static JNI call and maps the returned
 * local reference to a managed peer, reusing one already registered for that Java object. The
 * protected constructor lets the runtime wrap references it already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Net
{
	/// <summary>
	/// <para>public class ClientSessionRefresher extends <see cref="T:Java.Lang.Object" /></para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/client/net/ClientSessionRefresher
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/net/ClientSessionRefresher", DoNotGenerateAcw=true)]
	public partial class ClientSessionRefresher : global::Java.Lang.Object
	{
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

		protected ClientSessionRefresher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static unsafe global::Com.Telvilin.Sdk.Client.Net.ClientSessionRefresher Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/client/net/ClientSessionRefresher;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/client/net/ClientSessionRefresher;";
		try {
					// getInstance takes no arguments, so an empty argument buffer is passed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// TransferLocalRef gives the returned local reference to GetObject, so the getter has
			// nothing left to delete.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Net.ClientSessionRefresher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
				}
			}
		}

		/// <summary>
		/// Holds the class handle and the static method lookup used by Instance.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/net/ClientSessionRefresher", typeof (ClientSessionRefresher));
	}
}
