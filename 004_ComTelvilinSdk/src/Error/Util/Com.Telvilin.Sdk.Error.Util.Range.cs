/*
 * Wraps a Java Range class that is built from two int bounds and whose contains check runs in
 * Java. The constructor creates the Java object over JNI unless a handle is already in place.
 * Contains calls the Java method virtually. Contains is also registered with a handler, so Java
 * calls can reach a managed override through the native callback.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Error.Util {
	[Register ("com/telvilin/sdk/error/util/Range", DoNotGenerateAcw = true)]
	public class Range : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/error/util/Range", typeof (Range));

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

		protected Range (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(II)V", "")]
		public unsafe Range (int low, int high)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(II)V";

			// A handle set before this point means the Java peer already exists, so no second Java
			// object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (low);
			__args [1] = new JniArgumentValue (high);
			// The Java constructor is chosen by the (II)V signature for the runtime type. The
			// handle is attached between the start and finish steps, so finishing runs against
			// this peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		static Delegate cb_contains_I;
#pragma warning disable 0169
		/// <summary>
		/// The callback delegate is built on first use and reused for every later call.
		/// </summary>
		static Delegate GetContains_IHandler ()
		{
			if (cb_contains_I == null)
				cb_contains_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_Contains_I);
			return cb_contains_I;
		}

		static bool n_Contains_I (IntPtr jnienv, IntPtr native__this, int number)
		{
			// Finds the managed peer for the Java object without taking ownership of the
			// reference, then calls Contains so that a managed override gives the answer.
			global::Com.Telvilin.Sdk.Error.Util.Range __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Error.Util.Range> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.Contains (number);
			return __result;
		}
#pragma warning restore 0169

		[Register ("contains", "(I)Z", "GetContains_IHandler")]
		public virtual unsafe bool Contains (int number)
		{
			const string __id = "contains.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (number);
			// Virtual dispatch through the member table. The result is exactly what the Java
			// contains method returns for the number.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}
	}
}
