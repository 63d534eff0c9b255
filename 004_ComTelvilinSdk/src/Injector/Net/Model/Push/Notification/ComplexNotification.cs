/*
 * ComplexNotification wraps a Java notification object that extends SimpleNotification and adds an
 * action, an icon, a priority and a sound, each paired with a Has* flag read from Java. Managed
 * reads call the Java getters through _members with virtual dispatch and convert the results.
 * Strings go through JNIEnv.GetString, Action and Priority objects go through GetObject, and
 * booleans come back directly. For managed subclasses, Java calls back in through the n_* methods.
 * The Get*Handler methods create the delegates for those methods lazily and cache them in the cb_*
 * fields, so a managed override can answer a call made from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='ComplexNotification']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/push/notification/ComplexNotification", DoNotGenerateAcw=true)]
	public partial class ComplexNotification : global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification, global::Java.IO.ISerializable {

		/// <summary>
		/// Cached delegate for Java's getAction; it stays null until GetGetActionHandler first runs
		/// and is reused after that.
		/// </summary>
		static Delegate cb_getAction;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on Action; the runtime calls it when a managed subclass
		/// overrides that getter, and the other handlers below repeat the same lazy pattern for
		/// their members.
		/// </summary>
		static Delegate GetGetActionHandler ()
		{
			if (cb_getAction == null)
				cb_getAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAction);
			return cb_getAction;
		}

		/// <summary>
		/// Runs when Java calls getAction on a managed-backed object. It finds the managed peer
		/// without taking ownership of native__this and reads Action virtually so an override
		/// answers.
		/// </summary>
		static IntPtr n_GetAction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Action is returned to Java as a new local reference that the Java caller
			// then owns.
			return JNIEnv.ToLocalJniHandle (__this.Action);
		}
#pragma warning restore 0169

		static Delegate cb_hasAction;
#pragma warning disable 0169
		static Delegate GetHasActionHandler ()
		{
			if (cb_hasAction == null)
				cb_hasAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasAction);
			return cb_hasAction;
		}

		/// <summary>
		/// The bool result crosses JNI as it is; no handle is created or released.
		/// </summary>
		static bool n_HasAction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasAction;
		}
#pragma warning restore 0169

		static Delegate cb_hasIcon;
#pragma warning disable 0169
		static Delegate GetHasIconHandler ()
		{
			if (cb_hasIcon == null)
				cb_hasIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasIcon);
			return cb_hasIcon;
		}

		/// <summary>
		/// Same callback shape as n_HasAction, but it reports the managed HasIcon value.
		/// </summary>
		static bool n_HasIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasIcon;
		}
#pragma warning restore 0169

		static Delegate cb_hasPriority;
#pragma warning disable 0169
		static Delegate GetHasPriorityHandler ()
		{
			if (cb_hasPriority == null)
				cb_hasPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPriority);
			return cb_hasPriority;
		}

		/// <summary>
		/// Same callback shape, reporting the managed HasPriority value to Java.
		/// </summary>
		static bool n_HasPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasPriority;
		}
#pragma warning restore 0169

		static Delegate cb_hasSound;
#pragma warning disable 0169
		static Delegate GetHasSoundHandler ()
		{
			if (cb_hasSound == null)
				cb_hasSound = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasSound);
			return cb_hasSound;
		}

		/// <summary>
		/// Same callback shape, reporting the managed HasSound value to Java.
		/// </summary>
		static bool n_HasSound (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasSound;
		}
#pragma warning restore 0169

		static Delegate cb_getIcon;
#pragma warning disable 0169
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon == null)
				cb_getIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIcon);
			return cb_getIcon;
		}

		static IntPtr n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Icon string is copied into a new Java string local reference that the
			// caller then owns.
			return JNIEnv.NewString (__this.Icon);
		}
#pragma warning restore 0169

		static Delegate cb_getPriority;
#pragma warning disable 0169
		static Delegate GetGetPriorityHandler ()
		{
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPriority);
			return cb_getPriority;
		}

		static IntPtr n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Priority object is handed back to Java as a fresh local reference, in the same
			// way as n_GetAction.
			return JNIEnv.ToLocalJniHandle (__this.Priority);
		}
#pragma warning restore 0169

		static Delegate cb_getSound;
#pragma warning disable 0169
		static Delegate GetGetSoundHandler ()
		{
			if (cb_getSound == null)
				cb_getSound = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSound);
			return cb_getSound;
		}

		static IntPtr n_GetSound (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.ComplexNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Sound string is copied into a new Java string local reference that the
			// caller then owns.
			return JNIEnv.NewString (__this.Sound);
		}
#pragma warning restore 0169

		/// <summary>
		/// Links the Java class to this type. Every instance call in this class resolves through
		/// this table rather than through SimpleNotification's own members.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/push/notification/ComplexNotification", typeof (ComplexNotification));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify the declared Java class and managed type, so
		/// the runtime can tell when an instance belongs to a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected ComplexNotification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe ComplexNotification () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists and is being linked to this peer,
			// so creating another one would leave two Java objects for one wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// Passing the runtime type lets a managed subclass get an instance of its own Java
			// class. The handle is stored before FinishCreateInstance so the object is already
			// tied to this wrapper when construction completes.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Action Action {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='ComplexNotification']/method[@name='getAction' and count(parameter)=0]"
			[Register ("getAction", "()Lcom/telvilin/sdk/injector/net/model/Action;", "GetGetActionHandler")]
			get {
				// The key must match Java's getAction name and signature exactly, or the lookup
				// fails when the getter is first read.
				const string __id = "getAction.()Lcom/telvilin/sdk/injector/net/model/Action;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject reuses a registered peer for the returned Java Action or makes a
					// new wrapper, and it consumes the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe bool HasAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='ComplexNotification']/method[@name='hasAction' and count(parameter)=0]"
			[Register ("hasAction", "()Z", "GetHasActionHandler")]
			get {
				const string __id = "hasAction.()Z";
				try {
					// The Java boolean comes back directly; no reference needs freeing.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public virtual unsafe bool HasIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='ComplexNotification']/method[@name='hasIcon' and count(parameter)=0]"
			[Register ("hasIcon", "()Z", "GetHasIconHandler")]
			get {
				const string __id = "hasIcon.()Z";
				try {
					// Same direct boolean read, this time for hasIcon.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public virtual unsafe bool HasPriority {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='ComplexNotification']/method[@name='hasPriority' and count(parameter)=0]"
			[Register ("hasPriority", "()Z", "GetHasPriorityHandler")]
			get {
				const string __id = "hasPriority.()Z";
				try {
					// Same direct boolean read, this time for hasPriority.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public virtual unsafe bool HasSound {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='ComplexNotification']/method[@name='hasSound' and count(parameter)=0]"
			[Register ("hasSound", "()Z", "GetHasSoundHandler")]
			get {
				const string __id = "hasSound.()Z";
				try {
					// Same direct boolean read, this time for hasSound.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public virtual unsafe string Icon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='ComplexNotification']/method[@name='getIcon' and count(parameter)=0]"
			[Register ("getIcon", "()Ljava/lang/String;", "GetGetIconHandler")]
			get {
				const string __id = "getIcon.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef frees the returned Java string's local reference once it
					// has been copied into a managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.Notification.Priority Priority {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='ComplexNotification']/method[@name='getPriority' and count(parameter)=0]"
			[Register ("getPriority", "()Lcom/telvilin/sdk/injector/net/model/push/model/notification/Priority;", "GetGetPriorityHandler")]
			get {
				const string __id = "getPriority.()Lcom/telvilin/sdk/injector/net/model/push/model/notification/Priority;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned Priority is wrapped by GetObject, and its local reference is
					// consumed in the process.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.Notification.Priority> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe string Sound {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='ComplexNotification']/method[@name='getSound' and count(parameter)=0]"
			[Register ("getSound", "()Ljava/lang/String;", "GetGetSoundHandler")]
			get {
				const string __id = "getSound.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// As with Icon, the Java string is copied and its local reference released, so
					// repeated reads leave no JNI references behind.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
