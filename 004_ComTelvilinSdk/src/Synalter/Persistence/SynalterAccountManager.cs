/*
 * Binds the Java class SynalterAccountManager, which implements ISynalterAccountManager. Through
 * it, managed code can ask whether the cache time has expired, get or set the held
 * SynalterResponse, and read or change a static updater interval. Instance calls the Java static
 * getInstance on every read. Instance members call their Java methods by name and JNI signature
 * through _members, and the n_ callbacks let Java reach managed overrides of the virtual members.
 * The two interval members go straight to Java static methods and have no callbacks.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Telvilin.Sdk.Synalter.Persistence {
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/persistence/SynalterAccountManager", DoNotGenerateAcw=true)]
	public class SynalterAccountManager : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManager {
		/// <summary>
		/// Java class name paired with this managed type; every method call in the class is looked
		/// up through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/synalter/persistence/SynalterAccountManager", typeof (SynalterAccountManager));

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
		/// Wraps an existing Java object; transfer decides whether the base class takes over the
		/// reference.
		/// </summary>
		protected SynalterAccountManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_isCacheTimeExpired;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the IsCacheTimeExpired getter, which is how Java
		/// finds it; the delegate is created once and kept.
		/// </summary>
		static Delegate GetIsCacheTimeExpiredHandler ()
		{
			if (cb_isCacheTimeExpired == null)
				cb_isCacheTimeExpired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCacheTimeExpired);
			return cb_isCacheTimeExpired;
		}

		static bool n_IsCacheTimeExpired (IntPtr jnienv, IntPtr native__this)
		{
			// The handle stays owned by Java; the managed peer is found and its possibly
			// overridden property is read.
			global::Com.Telvilin.Sdk.Synalter.Persistence.SynalterAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.SynalterAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCacheTimeExpired;
		}
#pragma warning restore 0169

		
		public static unsafe global::Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManager Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence']/class[@name='SynalterAccountManager']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/telvilin/sdk/synalter/persistence/ISynalterAccountManager;", "GetGetInstanceHandler")]
			get {
				// The key must match the Java static method's name and signature, which returns
				// the interface type.
				const string __id = "getInstance.()Lcom/telvilin/sdk/synalter/persistence/ISynalterAccountManager;";
			
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Each read wraps the freshly returned reference with TransferLocalRef; there is
				// no caching on this side.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe bool IsCacheTimeExpired {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence']/class[@name='SynalterAccountManager']/method[@name='isCacheTimeExpired' and count(parameter)=0]"
			[Register ("isCacheTimeExpired", "()Z", "GetIsCacheTimeExpiredHandler")]
			get {
				// "()Z": no arguments, boolean result.
				const string __id = "isCacheTimeExpired.()Z";
			
				try {
					// The boolean comes straight from the Java method; this side does no time
					// check of its own.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getSynalterResponse;
#pragma warning disable 0169
		static Delegate GetGetSynalterResponseHandler ()
		{
			if (cb_getSynalterResponse == null)
				cb_getSynalterResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSynalterResponse);
			return cb_getSynalterResponse;
		}

		static IntPtr n_GetSynalterResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Persistence.SynalterAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.SynalterAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed property value is handed back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SynalterResponse);
		}
#pragma warning restore 0169

		static Delegate cb_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
#pragma warning disable 0169
		static Delegate GetSetSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler ()
		{
			if (cb_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ == null)
				cb_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_);
			return cb_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
		}

		static void n_SetSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_synalterResponse)
		{
			global::Com.Telvilin.Sdk.Synalter.Persistence.SynalterAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.SynalterAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument's handle remains owned by Java; only a wrapper is made before the
			// managed setter is called.
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse synalterResponse = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (native_synalterResponse, JniHandleOwnership.DoNotTransfer);
			__this.SynalterResponse = synalterResponse;
		}
#pragma warning restore 0169

		
		public virtual unsafe global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse SynalterResponse {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence']/class[@name='SynalterAccountManager']/method[@name='getSynalterResponse' and count(parameter)=0]"
			[Register ("getSynalterResponse", "()Lcom/telvilin/sdk/synalter/model/SynalterResponse;", "GetGetSynalterResponseHandler")]
			get {
				// The getter signature takes no arguments and returns a SynalterResponse.
				const string __id = "getSynalterResponse.()Lcom/telvilin/sdk/synalter/model/SynalterResponse;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef passes the returned local reference to the wrapper, which
					// releases it.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence']/class[@name='SynalterAccountManager']/method[@name='setSynalterResponse' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.synalter.model.SynalterResponse']]"
			[Register ("setSynalterResponse", "(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V", "GetSetSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler")]
			set {
				// The setter signature takes one SynalterResponse and returns nothing.
				const string __id = "setSynalterResponse.(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a zero handle, so Java's setter receives null.
					__args [0] = new JniArgumentValue ((value is null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only here; writes go through SetSynalterUpdateInterval, whose Java name is
		/// setSynalterUpdateInterval rather than setSynalterUpdaterInterval.
		/// </summary>
		public static unsafe int SynalterUpdaterInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence']/class[@name='SynalterAccountManager']/method[@name='getSynalterUpdaterInterval' and count(parameter)=0]"
			[Register ("getSynalterUpdaterInterval", "()I", "GetGetSynalterUpdaterIntervalHandler")]
			get {
				// "()I": static method, no arguments, int result.
				const string __id = "getSynalterUpdaterInterval.()I";
			
				try {
					// Static call with no arguments; the int is returned as Java gives it.
					var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence']/class[@name='SynalterAccountManager']/method[@name='setSynalterUpdateInterval' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSynalterUpdateInterval", "(I)V", "")]
		public static unsafe void SetSynalterUpdateInterval (int interval)
		{
			// The empty handler name in its Register attribute means Java has no callback into
			// managed code for this static method.
			const string __id = "setSynalterUpdateInterval.(I)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interval goes through as a Java int, signature "(I)V". This side does no
				// range check, so any limits come from the Java method.
				__args [0] = new JniArgumentValue (interval);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}
	}
}
