/*
 * Binds an abstract Java class with two static setters that pass a timeout and an update interval
 * straight to Java; the managed side stores neither value. The constructor creates a Java object
 * only when no handle is bound yet. The invoker subclass is the concrete type the runtime uses to
 * wrap Java instances of this abstract class, since the abstract type cannot be instantiated.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Synalter {
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/Synalter", DoNotGenerateAcw = true)]
	public abstract class Synalter : global::Java.Lang.Object {
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java object; used by the invoker and by managed subclasses.
		/// </summary>
		protected Synalter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/synalter/Synalter", typeof (Synalter));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Synalter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a subclass or the runtime has already bound a Java object, so one
			// peer never creates two Java instances.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Sends `timeout` unchanged as a Java `long` (JNI `J`); this wrapper applies no range
		/// check or unit conversion.
		/// </summary>
		[global::Android.Runtime.Register ("setSynalterTimeout", "(J)V", "")]
		public unsafe static void SetSynalterTimeout (long timeout)
		{
			const string __id = "setSynalterTimeout.(J)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (timeout);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Sends `interval` unchanged as a Java `int` (JNI `I`), with no check on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("setSynalterUpdateInterval", "(I)V", "")]
		public unsafe static void SetSynalterUpdateInterval (int interval)
		{
			const string __id = "setSynalterUpdateInterval.(I)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (interval);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
	}

	/// <summary>
	/// Concrete subclass the runtime instantiates when a Java object of this abstract class arrives
	/// without a more specific managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/Synalter", DoNotGenerateAcw = true)]
	internal class SynalterInvoker : Synalter {

		public SynalterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Resolves the same Java class as `Synalter`, but records `SynalterInvoker` as the managed
		/// peer type.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/synalter/Synalter", typeof (SynalterInvoker));
	}
}
