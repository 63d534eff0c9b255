/*
 * Exposes three Java classes to C# as managed peers: a voucher-code record, a response holding a
 * list of such records, and a client configuration object. Each property getter or method calls
 * the Java method of the same name through JNI, using the per-class _members table. It then turns
 * the returned local reference into a managed object, string or list, and owns that reference from
 * then on. The static n_ methods run the other way, when Java calls in: each finds the managed
 * peer for the Java object, reads its property, and returns a fresh JNI handle. The matching
 * Get...Handler methods build and cache the delegate for each callback the first time it is asked
 * for.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/model/VoucherCodesData", DoNotGenerateAcw=true)]
	public class VoucherCodesData : global::Java.Lang.Object {

		/// <summary>
		/// Binds the JNI class name to this managed type. Every method lookup, class_ref and both
		/// threshold properties go through this one table, so the string must match the Java class
		/// path exactly or each lookup fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/model/VoucherCodesData", typeof (VoucherCodesData));

		/// <summary>
		/// Raw JNI class handle, taken from the peer type that _members resolved.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's own member table, so instance calls resolve against
		/// VoucherCodesData rather than a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so the base class always sees
		/// a matching class handle and managed type for this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer decides whether this peer takes over and
		/// later releases the reference it is given.
		/// </summary>
		protected VoucherCodesData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']/constructor[@name='VoucherCodesData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VoucherCodesData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so creating
			// a second one here would leave two Java objects for one managed object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// JNI signature of the no-argument constructor; it also keys the cached constructor
			// lookup.
			const string __id = "()V";
			// Passes the runtime type, not typeof(VoucherCodesData), so a managed subclass is
			// created as its own Java class.
			var __ret = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle must be bound before FinishCreateInstance, because that call completes
			// construction on the object this peer already holds; TransferLocalRef makes the peer
			// own the local reference.
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the getAssignedAt callback; it stays null until a handler is first
		/// requested.
		/// </summary>
		static Delegate? cb_getAssignedAt;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of AssignedAt, so the runtime can ask for it when Java
		/// needs to reach managed code for this getter. The delegate is created once and reused.
		/// </summary>
		static Delegate GetGetAssignedAtHandler ()
		{
			if (cb_getAssignedAt == null)
				cb_getAssignedAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAssignedAt);
			return cb_getAssignedAt;
		}

		/// <summary>
		/// Entry point for Java calling getAssignedAt. DoNotTransfer is used because native__this
		/// belongs to the Java caller and must not be released here.
		/// </summary>
		static IntPtr n_GetAssignedAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed property, which may be overridden, and returns a new local
			// reference to the Date for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.AssignedAt);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']/method[@name='getAssignedAt' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date? AssignedAt {
			// Links this getter to Java method getAssignedAt with signature ()Ljava/util/Date; and
			// to its handler factory.
			[Register ("getAssignedAt", "()Ljava/util/Date;", "GetGetAssignedAtHandler")]
			get {
				// The id combines name and signature as "name.signature"; _members uses it to look
				// up and cache the JNI method id.
				const string __id = "getAssignedAt.()Ljava/util/Date;";
				// TransferLocalRef lets the wrapper take the local reference returned by the call;
				// a null Java Date comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getClientUuid callback, filled on the first handler request.
		/// </summary>
		static Delegate? cb_getClientUuid;
#pragma warning disable 0169
		static Delegate GetGetClientUuidHandler ()
		{
			if (cb_getClientUuid == null)
				cb_getClientUuid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClientUuid);
			return cb_getClientUuid;
		}

		static IntPtr n_GetClientUuid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString turns the managed string into a new Java string local reference for the
			// caller.
			return JNIEnv.NewString (__this.ClientUuid);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']/method[@name='getClientUuid' and count(parameter)=0]"
		public virtual unsafe string ClientUuid {
			[Register ("getClientUuid", "()Ljava/lang/String;", "GetGetClientUuidHandler")]
			get {
				const string __id = "getClientUuid.()Ljava/lang/String;";
				// GetString copies the Java string into a managed string and, through
				// TransferLocalRef, releases the local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getCode callback.
		/// </summary>
		static Delegate? cb_getCode;
#pragma warning disable 0169
		static Delegate GetGetCodeHandler ()
		{
			if (cb_getCode == null)
				cb_getCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCode);
			return cb_getCode;
		}

		static IntPtr n_GetCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as ClientUuid: the managed Code value becomes a new Java string
			// reference.
			return JNIEnv.NewString (__this.Code);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']/method[@name='getCode' and count(parameter)=0]"
		public virtual unsafe string Code {
			[Register ("getCode", "()Ljava/lang/String;", "GetGetCodeHandler")]
			get {
				const string __id = "getCode.()Ljava/lang/String;";
				// The Java method is invoked virtually, so a Java subclass override of getCode is
				// honoured.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getCreatedAt callback.
		/// </summary>
		static Delegate? cb_getCreatedAt;
#pragma warning disable 0169
		static Delegate GetGetCreatedAtHandler ()
		{
			if (cb_getCreatedAt == null)
				cb_getCreatedAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCreatedAt);
			return cb_getCreatedAt;
		}

		static IntPtr n_GetCreatedAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed CreatedAt as a local Date reference.
			return JNIEnv.ToLocalJniHandle (__this.CreatedAt);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']/method[@name='getCreatedAt' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date? CreatedAt {
			[Register ("getCreatedAt", "()Ljava/util/Date;", "GetGetCreatedAtHandler")]
			get {
				const string __id = "getCreatedAt.()Ljava/util/Date;";
				// Wraps the returned java.util.Date in a peer; no conversion to a managed DateTime
				// takes place.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getExpireIn callback.
		/// </summary>
		static Delegate? cb_getExpireIn;
#pragma warning disable 0169
		static Delegate GetGetExpireInHandler ()
		{
			if (cb_getExpireIn == null)
				cb_getExpireIn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExpireIn);
			return cb_getExpireIn;
		}

		static IntPtr n_GetExpireIn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the managed ExpireIn value back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.ExpireIn);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']/method[@name='getExpireIn' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date? ExpireIn {
			[Register ("getExpireIn", "()Ljava/util/Date;", "GetGetExpireInHandler")]
			get {
				const string __id = "getExpireIn.()Ljava/util/Date;";
				// ExpireIn is typed as a Date, so the value is a point in time rather than a
				// duration.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getPoolUuid callback.
		/// </summary>
		static Delegate? cb_getPoolUuid;
#pragma warning disable 0169
		static Delegate GetGetPoolUuidHandler ()
		{
			if (cb_getPoolUuid == null)
				cb_getPoolUuid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPoolUuid);
			return cb_getPoolUuid;
		}

		static IntPtr n_GetPoolUuid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts PoolUuid to a new Java string for the Java caller.
			return JNIEnv.NewString (__this.PoolUuid);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']/method[@name='getPoolUuid' and count(parameter)=0]"
		public virtual unsafe string PoolUuid {
			[Register ("getPoolUuid", "()Ljava/lang/String;", "GetGetPoolUuidHandler")]
			get {
				const string __id = "getPoolUuid.()Ljava/lang/String;";
				// Returns PoolUuid as a managed string copied out of the Java result.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getRedeemAt callback.
		/// </summary>
		static Delegate? cb_getRedeemAt;
#pragma warning disable 0169
		static Delegate GetGetRedeemAtHandler ()
		{
			if (cb_getRedeemAt == null)
				cb_getRedeemAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRedeemAt);
			return cb_getRedeemAt;
		}

		static IntPtr n_GetRedeemAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed RedeemAt Date as a local JNI handle.
			return JNIEnv.ToLocalJniHandle (__this.RedeemAt);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']/method[@name='getRedeemAt' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date? RedeemAt {
			[Register ("getRedeemAt", "()Ljava/util/Date;", "GetGetRedeemAtHandler")]
			get {
				const string __id = "getRedeemAt.()Ljava/util/Date;";
				// Nullable Date wrapper; null when the Java getter returns null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getStatus callback.
		/// </summary>
		static Delegate? cb_getStatus;
#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatus);
			return cb_getStatus;
		}

		static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the managed Status peer back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Status);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']/method[@name='getStatus' and count(parameter)=0]"
		public virtual unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus? Status {
			[Register ("getStatus", "()Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;", "GetGetStatusHandler")]
			get {
				const string __id = "getStatus.()Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;";
				// Resolves the result to the VoucherCodeStatus peer type from the profile model
				// package, so the object shares one class across both packages.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getUpdatedAt callback.
		/// </summary>
		static Delegate? cb_getUpdatedAt;
#pragma warning disable 0169
		static Delegate GetGetUpdatedAtHandler ()
		{
			if (cb_getUpdatedAt == null)
				cb_getUpdatedAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUpdatedAt);
			return cb_getUpdatedAt;
		}

		static IntPtr n_GetUpdatedAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns UpdatedAt to Java as a local Date reference.
			return JNIEnv.ToLocalJniHandle (__this.UpdatedAt);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesData']/method[@name='getUpdatedAt' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date? UpdatedAt {
			[Register ("getUpdatedAt", "()Ljava/util/Date;", "GetGetUpdatedAtHandler")]
			get {
				const string __id = "getUpdatedAt.()Ljava/util/Date;";
				// Wraps the returned Date; the wrapper releases the local reference once it has
				// taken it over.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesResponse']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/model/VoucherCodesResponse", DoNotGenerateAcw=true)]
	public class VoucherCodesResponse : global::Java.Lang.Object {

		/// <summary>
		/// Member table for VoucherCodesResponse; it is kept apart from the one in VoucherCodesData
		/// so method ids resolve against the right Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/model/VoucherCodesResponse", typeof (VoucherCodesResponse));

		/// <summary>
		/// JNI class handle for VoucherCodesResponse.
		/// </summary>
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
		/// Used when the runtime wraps a VoucherCodesResponse created on the Java side.
		/// </summary>
		protected VoucherCodesResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesResponse']/constructor[@name='VoucherCodesResponse' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe VoucherCodesResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer is already bound to a Java object, in the same way as
			// the VoucherCodesData constructor.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// StartCreateInstance, SetHandle and FinishCreateInstance must run in this order, with
			// the handle bound between the two create calls.
			var __ret = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the getData callback.
		/// </summary>
		static Delegate? cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Entry point for Java calling getData on a managed peer.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Model.VoucherCodesResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList converts the managed IList into a java.util.List handle that Java can use.
			return Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData>.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='VoucherCodesResponse']/method[@name='getData' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData>? Data {
			// The JNI signature returns a raw java.util.List; the element type comes only from the
			// managed declaration.
			[Register ("getData", "()Ljava/util/List;", "GetGetDataHandler")]
			get {
				const string __id = "getData.()Ljava/util/List;";
				// FromJniHandle wraps the returned Java list as a managed IList whose items are
				// read as VoucherCodesData peers; a null Java list gives null.
				return Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

namespace Com.Telvilin.Sdk.Client.Config
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.client.config']/class[@name='ClientSDKConfig']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/config/ClientSDKConfig", DoNotGenerateAcw=true)]
	public class ClientSDKConfig : global::Com.Telvilin.Sdk.Core.Config.ServiceConfig, global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig, global::Java.Lang.ICloneable {

		/// <summary>
		/// The new keyword hides the ServiceConfig table, so members declared in this class resolve
		/// against ClientSDKConfig.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/config/ClientSDKConfig", typeof (ClientSDKConfig));

		/// <summary>
		/// Hides the base class_ref so callers get this class's JNI handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the ClientSDKConfig table, so calls made through this peer use the methods
		/// declared in this class.
		/// </summary>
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
		/// Wraps an existing Java ClientSDKConfig; there is no public constructor, so managed code
		/// gets an instance through Instance or Clone.
		/// </summary>
		protected ClientSDKConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.config']/class[@name='ClientSDKConfig']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig Instance {
			// Calls the static Java getInstance and exposes the result through the
			// IClientSDKConfig interface rather than the concrete class.
			[Register ("getInstance", "()Lcom/telvilin/sdk/client/config/IClientSDKConfig;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/client/config/IClientSDKConfig;";
				// A static call, so no instance is passed; the returned reference is a local one.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef gives the interface wrapper ownership of the returned
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the clone callback.
		/// </summary>
		static Delegate? cb_clone;
#pragma warning disable 0169
		static Delegate GetCloneHandler ()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
			return cb_clone;
		}

		/// <summary>
		/// Lets Java call clone on a managed peer; the result of the managed Clone goes back as a
		/// local reference.
		/// </summary>
		static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Config.ClientSDKConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.ClientSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Clone ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.config']/class[@name='ClientSDKConfig']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Ljava/lang/Object;", "GetCloneHandler")]
		public virtual unsafe global::Java.Lang.Object Clone ()
		{
			const string __id = "clone.()Ljava/lang/Object;";
			// Returns a plain Java.Lang.Object, so callers must cast to ClientSDKConfig or
			// IClientSDKConfig to use the copy.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the setBaseURL callback, which takes a single string argument.
		/// </summary>
		static Delegate? cb_setBaseURL_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBaseURL_Ljava_lang_String_Handler ()
		{
			if (cb_setBaseURL_Ljava_lang_String_ == null)
				cb_setBaseURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBaseURL_Ljava_lang_String_);
			return cb_setBaseURL_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calling setBaseURL; it returns nothing, so the handler is an Action
		/// rather than a Func.
		/// </summary>
		static void n_SetBaseURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baseURL)
		{
			global::Com.Telvilin.Sdk.Client.Config.ClientSDKConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.ClientSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the argument reference belongs to the Java caller, which
			// releases it itself.
			var baseURL = JNIEnv.GetString (native_baseURL, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed SetBaseURL, so a managed override receives calls that start
			// on the Java side.
			__this.SetBaseURL (baseURL);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.client.config']/class[@name='ClientSDKConfig']/method[@name='setBaseURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setBaseURL", "(Ljava/lang/String;)V", "GetSetBaseURL_Ljava_lang_String_Handler")]
		public virtual unsafe void SetBaseURL (string? baseURL)
		{
			// Creates a Java string local reference for the argument; it has to be freed once the
			// call returns.
			IntPtr native_baseURL = Android.Runtime.JNIEnv.NewString (baseURL);
			const string __id = "setBaseURL.(Ljava/lang/String;)V";
			try {
				// One stack slot holds the argument for the call with signature
				// (Ljava/lang/String;)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_baseURL);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs in finally so the local string reference is deleted even when the Java call
				// throws; otherwise each call would leave a reference in the local reference
				// table.
				JNIEnv.DeleteLocalRef (native_baseURL);
			}
		}

	}
}
