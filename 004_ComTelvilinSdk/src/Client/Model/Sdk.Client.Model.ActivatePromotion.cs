/*
 * Lets managed code create and hold a Java ActivatePromotion object built from two strings. The
 * constructor turns both strings into JNI local references, has the Java side create the instance,
 * binds the resulting handle to this peer, then frees the temporary strings. Every class and
 * constructor lookup goes through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Model
{
	/// <summary>
	/// <para>public final class ActivatePromotion extends <see cref="T:Java.Lang.Object" /></para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/client/model/ActivatePromotion
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/model/ActivatePromotion", DoNotGenerateAcw=true)]
	public sealed partial class ActivatePromotion : global::Java.Lang.Object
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

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes over the
		/// reference or only borrows it.
		/// </summary>
		internal ActivatePromotion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe ActivatePromotion (string key, string value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already bound, so creating a second one
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			// The finally block deletes both local string references whether or not construction
			// throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// The new reference is bound before FinishCreateInstance, so construction
				// completes against an already registered peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/model/ActivatePromotion", typeof (ActivatePromotion));
	}
}
