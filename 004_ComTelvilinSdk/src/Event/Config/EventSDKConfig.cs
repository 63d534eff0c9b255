/*
 * Exposes a Java configuration class to managed code: three integer event settings, on top of the
 * service settings it inherits, plus a static accessor for a shared instance. Reads go from the
 * managed property through the peer-members table to the Java getter. The cached delegates and n_
 * methods form the reverse path: Java calls them to reach a managed subclass's override. The
 * Register attribute on each getter names the Java method, its signature and the handler method
 * that supplies the delegate.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Telvilin.Sdk.Event.Config;
using Com.Telvilin.Sdk.Core.Config;

namespace Com.Telvilin.Sdk.Event.Config
{
	[Android.Runtime.RegisterAttribute("com/telvilin/sdk/event/config/EventSDKConfig", DoNotGenerateAcw=true)]
	public class EventSDKConfig : Com.Telvilin.Sdk.Core.Config.ServiceConfig, Com.Telvilin.Sdk.Event.Config.IEventSDKConfig
	{
		/// <summary>
		/// Every getter call and class lookup in this class resolves against this table, keyed by
		/// the JNI class name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/config/EventSDKConfig", typeof (EventSDKConfig));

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
		/// Used when wrapping an existing Java object; transfer sets who owns the reference.
		/// </summary>
		protected EventSDKConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the delegate after the first request so repeated registrations reuse one
		/// instance.
		/// </summary>
		static Delegate cb_getAutoFlushTimeoutMs;

		static Delegate GetGetAutoFlushTimeoutMsHandler ()
		{
			if (cb_getAutoFlushTimeoutMs == null)
				cb_getAutoFlushTimeoutMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAutoFlushTimeoutMs);
			return cb_getAutoFlushTimeoutMs;
		}

		/// <summary>
		/// Java calls this with its environment and the object handle. The peer is fetched with
		/// DoNotTransfer because Java keeps ownership of that reference. Reading the virtual
		/// property means a managed override supplies the value.
		/// </summary>
		static int n_GetAutoFlushTimeoutMs (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.EventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.EventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoFlushTimeoutMs;
		}

		public virtual unsafe int AutoFlushTimeoutMs {
			[Register ("getAutoFlushTimeoutMs", "()I", "GetGetAutoFlushTimeoutMsHandler")]
			get {
				// Calls the Java getter with no arguments and returns its int.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getAutoFlushTimeoutMs.()I", this, null);
			}
		}

		static Delegate cb_getBatchMaxSize;

		/// <summary>
		/// Lazily builds and caches the delegate that Java uses to reach BatchMaxSize.
		/// </summary>
		static Delegate GetGetBatchMaxSizeHandler ()
		{
			if (cb_getBatchMaxSize == null)
				cb_getBatchMaxSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBatchMaxSize);
			return cb_getBatchMaxSize;
		}

		static int n_GetBatchMaxSize (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.EventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.EventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BatchMaxSize;
		}

		public virtual unsafe int BatchMaxSize {
			[Register ("getBatchMaxSize", "()I", "GetGetBatchMaxSizeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBatchMaxSize.()I", this, null);
			}
		}

		static Delegate cb_getBatchMinSize;

		static Delegate GetGetBatchMinSizeHandler ()
		{
			if (cb_getBatchMinSize == null)
				cb_getBatchMinSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBatchMinSize);
			return cb_getBatchMinSize;
		}

		/// <summary>
		/// Reverse path for BatchMinSize; Java keeps ownership of native__this.
		/// </summary>
		static int n_GetBatchMinSize (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.EventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.EventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BatchMinSize;
		}

		public virtual unsafe int BatchMinSize {
			[Register ("getBatchMinSize", "()I", "GetGetBatchMinSizeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBatchMinSize.()I", this, null);
			}
		}

		public static unsafe Com.Telvilin.Sdk.Event.Config.IEventSDKConfig Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/event/config/IEventSDKConfig;", "GetGetInstanceHandler")]
			get {
				// getInstance is static, so it is called without an object; the result is a local
				// reference to the Java instance.
				JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/telvilin/sdk/event/config/IEventSDKConfig;", null);
				// TransferLocalRef hands the local reference to the returned wrapper, which then
				// owns and releases it.
				return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
