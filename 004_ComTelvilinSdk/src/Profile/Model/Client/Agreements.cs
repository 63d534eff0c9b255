/*
 * Wraps a Java Agreements object so managed code can set six boolean flags on it through JNI, and
 * lets Java calls reach managed overrides of those setters. The public constructor creates the
 * Java instance and binds its handle to this peer. Each SetX method packs its bool into a one-slot
 * argument buffer and invokes the Java setter by name and signature through the shared _members
 * table. Each setter also has a cached delegate, a lazy handler getter named in its Register
 * attribute, and a static n_ callback that finds the managed peer for an incoming handle and calls
 * the virtual setter. No getters are bound, so the flags can only be written from this side.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/Agreements", DoNotGenerateAcw=true)]
	public class Agreements : global::Java.Lang.Object {
		/// <summary>
		/// Per-class JNI lookup table keyed by the Java class path; every constructor and method
		/// here resolves its Java member through it, so the path must match the Java class exactly
		/// or lookups fail at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/Agreements", typeof (Agreements));

		/// <summary>
		/// Raw JNI class handle taken from _members; it is the same value ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java handle and managed type to the
		/// Java.Lang.Object base, which uses them when dispatching calls made on instances of
		/// derived types.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes ownership of
		/// javaReference or only borrows it.
		/// </summary>
		protected Agreements (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='Agreements']/constructor[@name='Agreements' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Agreements () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the Java object existed before this managed
			// constructor ran, so returning here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// The Java object is built in three ordered steps: allocate it for GetType() using
				// the no-argument "()V" signature, hand its local reference to this peer with
				// SetHandle, and only then call FinishCreateInstance, which needs this to already
				// hold the handle.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate once created, so every later request for the handler returns the same
		/// instance.
		/// </summary>
		static Delegate cb_setBluetooth_Z;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name given in SetBluetooth's Register attribute; it builds the callback
		/// delegate lazily on the first request.
		/// </summary>
		static Delegate GetSetBluetooth_ZHandler ()
		{
			if (cb_setBluetooth_Z == null)
				cb_setBluetooth_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBluetooth_Z);
			return cb_setBluetooth_Z;
		}

		/// <summary>
		/// Entry point for calls arriving from Java: it resolves the managed peer with
		/// DoNotTransfer because native__this belongs to the caller, then calls the virtual
		/// SetBluetooth so a managed override runs.
		/// </summary>
		static void n_SetBluetooth_Z (IntPtr jnienv, IntPtr native__this, bool bluetooth)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBluetooth (bluetooth);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='Agreements']/method[@name='setBluetooth' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setBluetooth", "(Z)V", "GetSetBluetooth_ZHandler")]
		public virtual unsafe void SetBluetooth (bool bluetooth)
		{
			try {
				// One stackalloc slot matches the single boolean in the "(Z)V" signature; the
				// buffer lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (bluetooth);
				// The key joins the Java method name and JNI signature; a mismatch with the Java
				// class fails at run time.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setBluetooth.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setEmail, filled on first use by GetSetEmail_ZHandler.
		/// </summary>
		static Delegate cb_setEmail_Z;
#pragma warning disable 0169
		static Delegate GetSetEmail_ZHandler ()
		{
			if (cb_setEmail_Z == null)
				cb_setEmail_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEmail_Z);
			return cb_setEmail_Z;
		}

		/// <summary>
		/// Resolves the peer without taking ownership of native__this and forwards email to the
		/// virtual SetEmail.
		/// </summary>
		static void n_SetEmail_Z (IntPtr jnienv, IntPtr native__this, bool email)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEmail (email);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='Agreements']/method[@name='setEmail' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEmail", "(Z)V", "GetSetEmail_ZHandler")]
		public virtual unsafe void SetEmail (bool email)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (email);
				// Same one-argument pattern as SetBluetooth, targeting "setEmail.(Z)V".
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEmail.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setPush, filled on first use.
		/// </summary>
		static Delegate cb_setPush_Z;
#pragma warning disable 0169
		static Delegate GetSetPush_ZHandler ()
		{
			if (cb_setPush_Z == null)
				cb_setPush_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPush_Z);
			return cb_setPush_Z;
		}

		/// <summary>
		/// Resolves the borrowed peer handle and forwards push to the virtual SetPush.
		/// </summary>
		static void n_SetPush_Z (IntPtr jnienv, IntPtr native__this, bool push)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPush (push);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='Agreements']/method[@name='setPush' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPush", "(Z)V", "GetSetPush_ZHandler")]
		public virtual unsafe void SetPush (bool push)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (push);
				// Invokes the Java "setPush" method with signature "(Z)V", passing the single
				// packed boolean.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPush.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setRfid, filled on first use.
		/// </summary>
		static Delegate cb_setRfid_Z;
#pragma warning disable 0169
		static Delegate GetSetRfid_ZHandler ()
		{
			if (cb_setRfid_Z == null)
				cb_setRfid_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRfid_Z);
			return cb_setRfid_Z;
		}

		/// <summary>
		/// Resolves the borrowed peer handle and forwards rfid to the virtual SetRfid.
		/// </summary>
		static void n_SetRfid_Z (IntPtr jnienv, IntPtr native__this, bool rfid)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRfid (rfid);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='Agreements']/method[@name='setRfid' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setRfid", "(Z)V", "GetSetRfid_ZHandler")]
		public virtual unsafe void SetRfid (bool rfid)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (rfid);
				// Invokes the Java "setRfid" method with the one-slot boolean buffer.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRfid.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setSms, filled on first use.
		/// </summary>
		static Delegate cb_setSms_Z;
#pragma warning disable 0169
		static Delegate GetSetSms_ZHandler ()
		{
			if (cb_setSms_Z == null)
				cb_setSms_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSms_Z);
			return cb_setSms_Z;
		}

		/// <summary>
		/// Resolves the borrowed peer handle and forwards sms to the virtual SetSms.
		/// </summary>
		static void n_SetSms_Z (IntPtr jnienv, IntPtr native__this, bool sms)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSms (sms);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='Agreements']/method[@name='setSms' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSms", "(Z)V", "GetSetSms_ZHandler")]
		public virtual unsafe void SetSms (bool sms)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (sms);
				// Invokes the Java "setSms" method with the one-slot boolean buffer.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSms.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setWifi, filled on first use.
		/// </summary>
		static Delegate cb_setWifi_Z;
#pragma warning disable 0169
		static Delegate GetSetWifi_ZHandler ()
		{
			if (cb_setWifi_Z == null)
				cb_setWifi_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetWifi_Z);
			return cb_setWifi_Z;
		}

		/// <summary>
		/// Resolves the borrowed peer handle and forwards wifi to the virtual SetWifi.
		/// </summary>
		static void n_SetWifi_Z (IntPtr jnienv, IntPtr native__this, bool wifi)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetWifi (wifi);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='Agreements']/method[@name='setWifi' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setWifi", "(Z)V", "GetSetWifi_ZHandler")]
		public virtual unsafe void SetWifi (bool wifi)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (wifi);
				// Invokes the Java "setWifi" method with the one-slot boolean buffer.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setWifi.(Z)V", this, __args);
			} finally {
			}
		}

	}
}
