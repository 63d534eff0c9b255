/*
 * Campaign wraps a Java object of class com/telvilin/sdk/injector/net/model/Campaign so managed
 * code can read its hash id, title, type and variant id, and can ask it for TrackerParams with or
 * without a slide index. Managed-to-Java calls go through the shared static _members table, which
 * finds each Java method by a "name.signature" key and invokes it virtually. Java-to-managed calls
 * run the other way through the static n_* methods. The Get*Handler methods create the delegates
 * for those methods on first request and cache them in the cb_* fields. The Register attributes
 * name those handlers so the Android runtime can bind them when a managed subclass overrides a
 * member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model {
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/Campaign", DoNotGenerateAcw=true)]
	public partial class Campaign : global::Java.Lang.Object, global::Java.IO.ISerializable {

		/// <summary>
		/// Holds the Java-callable delegate for getHashId; it stays null until GetGetHashIdHandler
		/// first runs, and every later request returns that same instance.
		/// </summary>
		static Delegate cb_getHashId;
#pragma warning disable 0169
		/// <summary>
		/// This name is the third argument of the Register attribute on HashId, so the runtime
		/// calls it when it wires Java's getHashId to a managed override; the other Get*Handler
		/// methods below follow the same lazy pattern.
		/// </summary>
		static Delegate GetGetHashIdHandler ()
		{
			if (cb_getHashId == null)
				cb_getHashId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHashId);
			return cb_getHashId;
		}

		/// <summary>
		/// Runs when Java calls getHashId on an object backed by managed code. It finds the managed
		/// peer for native__this without taking ownership of the Java reference, then reads HashId
		/// through virtual dispatch so an override answers. It returns a new Java string local
		/// reference to the caller.
		/// </summary>
		static IntPtr n_GetHashId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HashId);
		}
#pragma warning restore 0169

		static Delegate cb_getTitle;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitle);
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		static Delegate cb_getVariantId;
#pragma warning disable 0169
		static Delegate GetGetVariantIdHandler ()
		{
			if (cb_getVariantId == null)
				cb_getVariantId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVariantId);
			return cb_getVariantId;
		}

		/// <summary>
		/// The int result crosses JNI as it is, so unlike the string callbacks no handle has to be
		/// created.
		/// </summary>
		static int n_GetVariantId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VariantId;
		}
#pragma warning restore 0169

		static Delegate cb_buildParams;
#pragma warning disable 0169
		static Delegate GetBuildParamsHandler ()
		{
			if (cb_buildParams == null)
				cb_buildParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BuildParams);
			return cb_buildParams;
		}

		/// <summary>
		/// The TrackerParams from the managed side is turned into a fresh local reference, which
		/// the Java caller then owns.
		/// </summary>
		static IntPtr n_BuildParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BuildParams ());
		}
#pragma warning restore 0169

		static Delegate cb_buildParams_I;
#pragma warning disable 0169
		static Delegate GetBuildParams_IHandler ()
		{
			if (cb_buildParams_I == null)
				cb_buildParams_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_BuildParams_I);
			return cb_buildParams_I;
		}

		/// <summary>
		/// slideIndex arrives from Java unchanged and goes straight to the one-argument BuildParams
		/// overload, so an override of that overload is what answers.
		/// </summary>
		static IntPtr n_BuildParams_I (IntPtr jnienv, IntPtr native__this, int slideIndex)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BuildParams (slideIndex));
		}
#pragma warning restore 0169

		/// <summary>
		/// Links the Java class name to this managed type; every instance call below resolves its
		/// Java method through it, and class_ref exposes the raw class handle it holds.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/Campaign", typeof (Campaign));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
		/// type this wrapper declares, so it can tell when an instance belongs to a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected Campaign (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe Campaign () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object first and is only
			// being linked to this managed peer, so a second Java instance must not be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// The runtime type is passed so that a managed subclass gets an instance of its own
			// Java class rather than a plain Campaign. The handle is stored before
			// FinishCreateInstance so the object is already tied to this wrapper when construction
			// completes.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual unsafe string HashId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Campaign']/method[@name='getHashId' and count(parameter)=0]"
			[Register ("getHashId", "()Ljava/lang/String;", "GetGetHashIdHandler")]
			get {
				// The key is the Java method name joined to its JNI signature; it must match the
				// Java declaration exactly or the lookup fails when the getter first runs.
				const string __id = "getHashId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef frees the returned local reference once it has been copied
					// into a managed string, so repeated reads leave no JNI local references
					// behind.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe string Title {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Campaign']/method[@name='getTitle' and count(parameter)=0]"
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe string Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Campaign']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe int VariantId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Campaign']/method[@name='getVariantId' and count(parameter)=0]"
			[Register ("getVariantId", "()I", "GetGetVariantIdHandler")]
			get {
				const string __id = "getVariantId.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Campaign']/method[@name='buildParams' and count(parameter)=0]"
		[Register ("buildParams", "()Lcom/telvilin/sdk/event/TrackerParams;", "GetBuildParamsHandler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Event.TrackerParams BuildParams ()
		{
			const string __id = "buildParams.()Lcom/telvilin/sdk/event/TrackerParams;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject returns the managed peer for the returned TrackerParams, reusing one
				// already registered for that Java object or making a new wrapper, and it consumes
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.TrackerParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Campaign']/method[@name='buildParams' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("buildParams", "(I)Lcom/telvilin/sdk/event/TrackerParams;", "GetBuildParams_IHandler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Event.TrackerParams BuildParams (int slideIndex)
		{
			const string __id = "buildParams.(I)Lcom/telvilin/sdk/event/TrackerParams;";
			try {
				// A single stack slot carries the int argument for the length of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (slideIndex);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.TrackerParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
