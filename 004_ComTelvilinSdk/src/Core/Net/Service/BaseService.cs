/*
 * Binds the Java BaseService, which the account web services extend. The protected Api property
 * reads and writes the Java instance field named api through JNI. The three-argument constructor
 * passes a RetrofitProvider, an IServiceConfig and a Java Class to the Java constructor, and it
 * creates the Java object only when no peer is attached yet.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Net.Service {
	/// <summary>
	///  Base Service class extended by any API service implementation.
	/// <para>
	///  Every Service extending this class will be provided with an {@code api} field, to easily perform REST operations.
	/// </para>
	/// <para></para>
	/// <para>
	///  Refer to Retrofit API documentation to read more on how Retrofit2 behaves when it gets called.
	/// </para>
	/// <para></para>
	///  @param <T> Interface representing all endpoint operations regarding a service.
	/// </summary>
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/service/BaseService", DoNotGenerateAcw=true)]
	public class BaseService : global::Java.Lang.Object {
		
		[global::Android.Runtime.Register ("api")]
		protected global::Java.Lang.Object Api {
			get {
				// The field read returns a local reference; GetObject with TransferLocalRef takes
				// it over and returns it as a plain Java.Lang.Object.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(_members.InstanceFields.GetObjectValue ("api.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle creates a new local reference for the value. The finally block
				// deletes it whether SetValue succeeds or throws, so repeated writes do not pile
				// up local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("api.Ljava/lang/Object;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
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

		protected BaseService (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Lcom/telvilin/sdk/core/net/provider/RetrofitProvider;Lcom/telvilin/sdk/core/config/IServiceConfig;Ljava/lang/Class;)V", "")]
		protected unsafe BaseService (global::Com.Telvilin.Sdk.Core.Net.Provider.IRetrofitProvider retrofitProvider, global::Com.Telvilin.Sdk.Core.Config.IServiceConfig serviceConfig, global::Java.Lang.Class apiClass)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java peer is already attached, for example when the
			// Java side created this object, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/telvilin/sdk/core/net/provider/RetrofitProvider;Lcom/telvilin/sdk/core/config/IServiceConfig;Ljava/lang/Class;)V";
			// The three JNI arguments sit on the stack in the order of the constructor signature;
			// a null managed argument is passed as a null Java reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((retrofitProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) retrofitProvider).Handle);
			__args [1] = new JniArgumentValue ((serviceConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serviceConfig).Handle);
			__args [2] = new JniArgumentValue ((apiClass == null) ? IntPtr.Zero : ((global::Java.Lang.Object) apiClass).Handle);
			// The Java object is created from GetType(), the runtime type, so a managed subclass
			// can map to its own Java class. SetHandle binds the reference before
			// FinishCreateInstance completes construction with the same arguments.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/net/service/BaseService", typeof (BaseService));
	}
}
