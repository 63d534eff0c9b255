using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/page/BasePage", DoNotGenerateAcw=true)]
	public abstract partial class BasePage : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Com.Telvilin.Sdk.Injector.Net.Exception.IValidable {
		/// <summary>
		/// Rebuilds a page from a parcel by running the Java parcel constructor. A subclass that
		/// already holds a Java handle skips creating a second Java object.
		/// </summary>
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe BasePage (global::Android.OS.Parcel @in)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/os/Parcel;)V";

			// A non-zero handle means a Java peer already exists for this object, so creating
			// another would leave two Java objects behind one managed instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null parcel is passed to Java as a null reference rather than rejected here.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// The runtime type of this object is passed so that a managed subclass gets its
				// own Java peer class instead of the abstract base.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The local reference from creation is handed to this object, which then owns the
				// handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This finishing step must follow SetHandle, because it works on the handle that
				// has just been bound.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Creates a new page from its parts. Each null reference argument goes to Java as null;
		/// index is passed through unchecked.
		/// </summary>
		[Register (".ctor", "(Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;ILcom/telvilin/sdk/injector/net/model/Action;Lcom/telvilin/sdk/injector/net/model/inject/model/Background;Lcom/telvilin/sdk/injector/net/model/inject/model/Button;Lcom/telvilin/sdk/injector/net/model/inject/model/CloseButton;)V", "")]
		public unsafe BasePage (global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType pageType, int index, global::Com.Telvilin.Sdk.Injector.Net.Model.Action action, global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Background background, global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Button button, global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.CloseButton closeButton)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;ILcom/telvilin/sdk/injector/net/model/Action;Lcom/telvilin/sdk/injector/net/model/inject/model/Background;Lcom/telvilin/sdk/injector/net/model/inject/model/Button;Lcom/telvilin/sdk/injector/net/model/inject/model/CloseButton;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// Argument order must match the JNI signature above: page type, index, action,
				// background, button, close button.
				__args [0] = new JniArgumentValue ((pageType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pageType).Handle);
				__args [1] = new JniArgumentValue (index);
				__args [2] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				__args [3] = new JniArgumentValue ((background == null) ? IntPtr.Zero : ((global::Java.Lang.Object) background).Handle);
				__args [4] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [5] = new JniArgumentValue ((closeButton == null) ? IntPtr.Zero : ((global::Java.Lang.Object) closeButton).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

				/// <summary>
				/// Method IDs are looked up once on first use and then cached in statics for later
				/// calls.
				/// </summary>
				static IntPtr GetAction_Handler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']/method[@name='getAction' and count(parameter)=0]"
		[Register ("getAction", "()Lcom/telvilin/sdk/injector/net/model/Action;", "GetGetActionHandler")]
		public virtual unsafe Com.Telvilin.Sdk.Injector.Net.Model.Action Action {
			get {
				if (GetAction_Handler == IntPtr.Zero)
					GetAction_Handler = JNIEnv.GetMethodID (class_ref, "getAction", "()Lcom/telvilin/sdk/injector/net/model/Action;");
				try {

					// When the object is exactly the bound type, a virtual call is made. For a
					// managed subclass, a nonvirtual call reaches the Java implementation, which
					// keeps an override that calls base from recursing into itself.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Action> (JNIEnv.CallObjectMethod (Handle, GetAction_Handler), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Action> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, GetAction_Handler), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr GetBackground_Handler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']/method[@name='getBackground' and count(parameter)=0]"
		[Register ("getBackground", "()Lcom/telvilin/sdk/injector/net/model/inject/model/Background;", "GetGetBackgroundHandler")]
		public virtual unsafe Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Background Background {
			get {
				if (GetBackground_Handler == IntPtr.Zero)
					GetBackground_Handler = JNIEnv.GetMethodID (class_ref, "getBackground", "()Lcom/telvilin/sdk/injector/net/model/inject/model/Background;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Background> (JNIEnv.CallObjectMethod (Handle, GetBackground_Handler), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Background> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, GetBackground_Handler), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr GetButton_Handler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']/method[@name='getButton' and count(parameter)=0]"
		[Register ("getButton", "()Lcom/telvilin/sdk/injector/net/model/inject/model/Button;", "GetGetButtonHandler")]
		public virtual unsafe Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Button Button {
			get {
				if (GetButton_Handler == IntPtr.Zero)
					GetButton_Handler = JNIEnv.GetMethodID (class_ref, "getButton", "()Lcom/telvilin/sdk/injector/net/model/inject/model/Button;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Button> (JNIEnv.CallObjectMethod (Handle, GetButton_Handler), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Button> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, GetButton_Handler), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr GetCloseButton_Handler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']/method[@name='getCloseButton' and count(parameter)=0]"
		[Register ("getCloseButton", "()Lcom/telvilin/sdk/injector/net/model/inject/model/CloseButton;", "GetGetCloseButtonHandler")]
		public virtual unsafe Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.CloseButton CloseButton {
			get {
				if (GetCloseButton_Handler == IntPtr.Zero)
					GetCloseButton_Handler = JNIEnv.GetMethodID (class_ref, "getCloseButton", "()Lcom/telvilin/sdk/injector/net/model/inject/model/CloseButton;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.CloseButton> (JNIEnv.CallObjectMethod (Handle, GetCloseButton_Handler), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.CloseButton> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, GetCloseButton_Handler), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr GetIndex_Handler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']/method[@name='getIndex' and count(parameter)=0]"
		[Register ("getIndex", "()I", "GetGetIndexHandler")]
		public virtual unsafe int Index {
			get {
				if (GetIndex_Handler == IntPtr.Zero)
					GetIndex_Handler = JNIEnv.GetMethodID (class_ref, "getIndex", "()I");
				try {

					// Index is a primitive int, so no wrapper object or handle transfer is
					// involved.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, GetIndex_Handler);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, GetIndex_Handler);
				} finally {
				}
			}
		}

		static IntPtr GetPageType_Handler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']/method[@name='getPageType' and count(parameter)=0]"
		[Register ("getPageType", "()Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;", "GetGetPageTypeHandler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType PageType {
			get {
				if (GetPageType_Handler == IntPtr.Zero)
					GetPageType_Handler = JNIEnv.GetMethodID (class_ref, "getPageType", "()Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType> (JNIEnv.CallObjectMethod (Handle, GetPageType_Handler), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, GetPageType_Handler), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Part of the Android IParcelable contract, and answered by the Java side.
		/// </summary>
		static IntPtr DescribeContents_Handler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			if (DescribeContents_Handler == IntPtr.Zero)
				DescribeContents_Handler = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, DescribeContents_Handler);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, DescribeContents_Handler);
			} finally {
			}
		}

		/// <summary>
		/// Forwards to the Java validate method from IValidable. Any Java exception it throws
		/// reaches the caller.
		/// </summary>
		static IntPtr Validate_Handler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']/method[@name='validate' and count(parameter)=0]"
		[Register ("validate", "()V", "GetValidateHandler")]
		public virtual unsafe void Validate ()
		{
			if (Validate_Handler == IntPtr.Zero)
				Validate_Handler = JNIEnv.GetMethodID (class_ref, "validate", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, Validate_Handler);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, Validate_Handler);
			} finally {
			}
		}

		/// <summary>
		/// Writes the page into an Android parcel through the Java writeToParcel method.
		/// </summary>
		static IntPtr WriteToParcel_Landroid_os_Parcel_I_Handler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			if (WriteToParcel_Landroid_os_Parcel_I_Handler == IntPtr.Zero)
				WriteToParcel_Landroid_os_Parcel_I_Handler = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			// The argument buffer is on the stack and is valid only for the duration of this call.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (dest == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
			__args [1] = new JValue ((int) flags);
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, WriteToParcel_Landroid_os_Parcel_I_Handler, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, WriteToParcel_Landroid_os_Parcel_I_Handler, __args);
			} finally {
			}
		}

		/// <summary>
		/// Handle to the Java class for BasePage, used for method lookups and nonvirtual calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds this managed type to the Java class name. Every JNI call in this class depends on
		/// that name being right.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/page/BasePage", typeof (BasePage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class whose implementation a nonvirtual call reaches when this object is a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The ownership value
		/// decides whether the reference is adopted or left alone.
		/// </summary>
		protected BasePage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegates are created on first request and kept in statics. This gives Java-to-managed
		/// callbacks a stable target and stops them being collected.
		/// </summary>
		static Delegate cb_getAction;
#pragma warning disable 0169
		static Delegate GetGetActionHandler ()
		{
			if (cb_getAction == null)
				cb_getAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAction);
			return cb_getAction;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides getAction. The Java reference is
		/// borrowed, not owned, hence DoNotTransfer.
		/// </summary>
		static IntPtr n_GetAction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A fresh local reference is returned because Java takes over the returned handle.
			return JNIEnv.ToLocalJniHandle (__this.Action);
		}
#pragma warning restore 0169

		static Delegate cb_getBackground;
#pragma warning disable 0169
		static Delegate GetGetBackgroundHandler ()
		{
			if (cb_getBackground == null)
				cb_getBackground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackground);
			return cb_getBackground;
		}

		static IntPtr n_GetBackground (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Background);
		}
#pragma warning restore 0169

		static Delegate cb_getButton;
#pragma warning disable 0169
		static Delegate GetGetButtonHandler ()
		{
			if (cb_getButton == null)
				cb_getButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetButton);
			return cb_getButton;
		}

		static IntPtr n_GetButton (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Button);
		}
#pragma warning restore 0169

		static Delegate cb_getCloseButton;
#pragma warning disable 0169
		static Delegate GetGetCloseButtonHandler ()
		{
			if (cb_getCloseButton == null)
				cb_getCloseButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCloseButton);
			return cb_getCloseButton;
		}

		static IntPtr n_GetCloseButton (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CloseButton);
		}
#pragma warning restore 0169

		static Delegate cb_getIndex;
#pragma warning disable 0169
		static Delegate GetGetIndexHandler ()
		{
			if (cb_getIndex == null)
				cb_getIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIndex);
			return cb_getIndex;
		}

		static int n_GetIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Index;
		}
#pragma warning restore 0169

		static Delegate cb_getPageType;
#pragma warning disable 0169
		static Delegate GetGetPageTypeHandler ()
		{
			if (cb_getPageType == null)
				cb_getPageType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPageType);
			return cb_getPageType;
		}

		static IntPtr n_GetPageType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PageType);
		}
#pragma warning restore 0169

		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		static Delegate cb_validate;
#pragma warning disable 0169
		static Delegate GetValidateHandler ()
		{
			if (cb_validate == null)
				cb_validate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Validate);
			return cb_validate;
		}

		static void n_Validate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Validate ();
		}
#pragma warning restore 0169

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// The parcel handle is borrowed from the Java caller, so the wrapper must not release it.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The raw int is cast back to the flags enum before it reaches the managed override.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}
#pragma warning restore 0169
	}
}
