/*
 * Binds an abstract Java class whose instances hold a data provider reference and which shares one
 * timeout value across all instances. Both values live only in Java fields. Each property get or
 * set goes through JNI field access by name and type signature, so the managed side keeps no copy
 * that could go stale. The invoker subclass gives the runtime a concrete type for wrapping Java
 * objects of this abstract class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Synalter {
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/BaseComponentAspect", DoNotGenerateAcw = true)]
	public abstract class BaseComponentAspect : global::Java.Lang.Object {
		/// <summary>
		/// The getter wraps the field's current object as a managed peer. The setter makes a
		/// temporary local JNI reference for the value, stores it in the field, and deletes the
		/// local reference in `finally`, so it is released even if the store throws.
		/// </summary>
		[global::Android.Runtime.Register ("synalterDataProvider")]
		protected global::Com.Telvilin.Sdk.Synalter.Provider.SynalterDataProvider SynalterDataProvider {
			get {
				const string __id = "synalterDataProvider.Lcom/telvilin/sdk/synalter/provider/SynalterDataProvider;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Provider.SynalterDataProvider> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "synalterDataProvider.Lcom/telvilin/sdk/synalter/provider/SynalterDataProvider;";
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static Java `long` field (JNI type `J`); setting it changes the value seen by every
		/// instance and by any Java code reading the field.
		/// </summary>
		[global::Android.Runtime.Register ("synalterTimeoutMillis")]
		protected static long SynalterTimeoutMillis {
			get {
				const string __id = "synalterTimeoutMillis.J";
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			} set {
				const string __id = "synalterTimeoutMillis.J";
				_members.StaticFields.SetValue (__id, value);
			}
		}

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
		/// Used by the runtime and subclasses to wrap a Java object that already exists.
		/// </summary>
		protected BaseComponentAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/synalter/BaseComponentAspect", typeof (BaseComponentAspect));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BaseComponentAspect () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A subclass or the runtime may already have bound a handle, in which case no new Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}

	/// <summary>
	/// Concrete subclass the runtime can instantiate when a Java object of this abstract class
	/// reaches managed code without a more specific managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/BaseComponentAspect", DoNotGenerateAcw = true)]
	internal class BaseComponentAspectInvoker : BaseComponentAspect {

		public BaseComponentAspectInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Resolves the same Java class as the base, but records the invoker as the managed peer
		/// type.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/synalter/BaseComponentAspect", typeof (BaseComponentAspectInvoker));
	}
}
