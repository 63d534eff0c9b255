/*
 * Binds a Java model class that exposes a validity window as two Date getters and two long
 * getters. Reading a property from C# calls the Java getter virtually through _members. Because
 * the class and its getters are virtual, a C# subclass can override them. In that case each
 * getter's Register attribute names a Get...Handler, which hands Java a cached delegate to an n_
 * callback, and that callback finds the managed peer and reads the overridden property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Synalter.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='ValidThrough']"
	[global::Android.Runtime.Register("com/telvilin/sdk/synalter/model/ValidThrough", DoNotGenerateAcw=true)]
	public class ValidThrough : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='ValidThrough']/method[@name='getValidFrom' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date ValidFrom {
			// InvokeVirtualObjectMethod returns a local reference, and GetObject takes it over and
			// wraps it as a Java.Util.Date peer.
			[Register ("getValidFrom", "()Ljava/util/Date;", "GetGetValidFromHandler")]
			get { return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getValidFrom.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='ValidThrough']/method[@name='getValidFromMillis' and count(parameter)=0]"
		public virtual unsafe long ValidFromMillis {
			[Register ("getValidFromMillis", "()J", "GetGetValidFromMillisHandler")]
			get {
				// The long comes back as a JNI primitive, so no reference needs releasing.
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getValidFromMillis.()J", this, null);
				return __ret;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='ValidThrough']/method[@name='getValidTo' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date ValidTo {
			[Register ("getValidTo", "()Ljava/util/Date;", "GetGetValidToHandler")]
			get { return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getValidTo.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='ValidThrough']/method[@name='getValidToMillis' and count(parameter)=0]"
		public virtual unsafe long ValidToMillis {
			[Register ("getValidToMillis", "()J", "GetGetValidToMillisHandler")]
			get {
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getValidToMillis.()J", this, null);
				return __ret;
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

		/// <summary>
		/// Lets the runtime and subclasses wrap an existing Java object without creating a new one.
		/// </summary>
		protected ValidThrough (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Cached delegate for the getValidFrom callback, which stays null until the handler first
		/// runs.
		/// </summary>
		static Delegate cb_getValidFrom;
#pragma warning disable 0169
		/// <summary>
		/// This is reached by name through the Register attribute on the ValidFrom getter rather
		/// than by a direct C# call, which is why unused-member warning 0169 is turned off around
		/// it. The delegate is created once and reused after that.
		/// </summary>
		static Delegate GetGetValidFromHandler ()
		{
			if (cb_getValidFrom == null)
				cb_getValidFrom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValidFrom);
			return cb_getValidFrom;
		}

		static IntPtr n_GetValidFrom (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference Java passed in stays Java's to manage.
			// The virtual ValidFrom then runs any C# override.
			global::Com.Telvilin.Sdk.Synalter.Model.ValidThrough __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.ValidThrough> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the returned Date as the
			// method result.
			return JNIEnv.ToLocalJniHandle (__this.ValidFrom);
		}
#pragma warning restore 0169

		static Delegate cb_getValidFromMillis;
#pragma warning disable 0169
		/// <summary>
		/// This caches its delegate lazily in the same way as GetGetValidFromHandler, but the
		/// delegate returns a long.
		/// </summary>
		static Delegate GetGetValidFromMillisHandler ()
		{
			if (cb_getValidFromMillis == null)
				cb_getValidFromMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetValidFromMillis);
			return cb_getValidFromMillis;
		}

		static long n_GetValidFromMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.ValidThrough __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.ValidThrough> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The long passes straight back to Java, so no handle conversion is needed.
			return __this.ValidFromMillis;
		}
#pragma warning restore 0169

		static Delegate cb_getValidTo;
#pragma warning disable 0169
		static Delegate GetGetValidToHandler ()
		{
			if (cb_getValidTo == null)
				cb_getValidTo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValidTo);
			return cb_getValidTo;
		}

		static IntPtr n_GetValidTo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.ValidThrough __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.ValidThrough> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As in n_GetValidFrom, the Date goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ValidTo);
		}
#pragma warning restore 0169

		static Delegate cb_getValidToMillis;
#pragma warning disable 0169
		static Delegate GetGetValidToMillisHandler ()
		{
			if (cb_getValidToMillis == null)
				cb_getValidToMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetValidToMillis);
			return cb_getValidToMillis;
		}

		static long n_GetValidToMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.ValidThrough __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.ValidThrough> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ValidToMillis;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='ValidThrough']/constructor[@name='ValidThrough' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ValidThrough () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed a zero handle, so a Java object is created here only when no
			// handle is attached yet.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() passes the runtime type rather than ValidThrough, which lets a C#
				// subclass be accounted for. SetHandle attaches the object before
				// FinishCreateInstance, which takes this.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Maps the Java class path to ValidThrough, and every getter and the parameterless
		/// constructor go through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/synalter/model/ValidThrough", typeof (ValidThrough));
	}
}
