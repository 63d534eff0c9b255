/*
 * Binds the Java class RxRetrofitProvider to managed code. Its two static properties call the Java
 * static methods getClientInstance and getProfileInstance through JNI and wrap each result as
 * IRetrofitProvider. Class handles and method lookups all go through the shared _members table.
 * The protected constructor only adopts a Java handle that already exists and never creates a Java
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Net.Provider {
	/// <summary>
	///  RxRetrofitProvider implements IRetrofitProvider interface.
	/// <para>
	///  It provides an CallAdapterFactory general Retrofit builder for applications using added Rx to the project.
	/// </para>
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/provider/RxRetrofitProvider", DoNotGenerateAcw=true)]
	public class RxRetrofitProvider : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Core.Net.Provider.IRetrofitProvider {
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

		protected RxRetrofitProvider (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// getClientInstance
		/// </java-name>
		public static unsafe global::Com.Telvilin.Sdk.Core.Net.Provider.IRetrofitProvider ClientInstance {
			[Register ("getClientInstance", "()Lcom/telvilin/sdk/core/net/provider/RetrofitProvider;", "GetGetClientInstanceHandler")]
			get {
				const string __id = "getClientInstance.()Lcom/telvilin/sdk/core/net/provider/RetrofitProvider;";
				try {
					// InvokeObjectMethod returns a local reference. With TransferLocalRef,
					// GetObject takes ownership of it, so the caller must not delete it again.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Net.Provider.IRetrofitProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// getProfileInstance
		/// </java-name>
		public static unsafe global::Com.Telvilin.Sdk.Core.Net.Provider.IRetrofitProvider ProfileInstance {
			[Register ("getProfileInstance", "()Lcom/telvilin/sdk/core/net/provider/RetrofitProvider;", "GetGetProfileInstanceHandler")]
			get {
				const string __id = "getProfileInstance.()Lcom/telvilin/sdk/core/net/provider/RetrofitProvider;";
				try {
					// Same path as ClientInstance: the __id string carries the Java method name
					// plus its JNI signature, and both must match the Java class exactly for the
					// lookup to resolve.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Net.Provider.IRetrofitProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Maps the JNI name of this class to the managed type; every __id string above is resolved
		/// against this table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/net/provider/RxRetrofitProvider", typeof (RxRetrofitProvider));
	}
}
