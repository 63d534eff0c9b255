/*
 * Binds Java push-notification model classes to managed code, so each managed type is a thin peer
 * over a Java object of the class named in its Register attribute. Each class keeps one static
 * XAPeerMembers table, and its property getters call the matching Java getter through that table,
 * turning the returned local reference into a managed string, bool or wrapper. For the reverse
 * direction, each getter names a connector method that builds and caches a delegate to a static n_
 * callback, which finds the managed peer and hands its property value back to Java. Each public
 * constructor creates the Java object with its no-argument constructor only when no handle is
 * bound yet. The types link up as follows: TelvilinPushResponse returns a TelvilinData (which
 * TelvilinPush extends) and a SimpleNotification, TelvilinPush returns a TelvilinNotification, and
 * ActionNotification and ActionButtons return an Action.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification {
	/// <summary>
	/// <para>Model representing simple push notification</para>
	/// </summary>
	/// <remarks>
	/// <para>Model representing simple push notification</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/push/notification/SimpleNotification", DoNotGenerateAcw=true)]
	public partial class SimpleNotification : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// The string must name the Java class exactly, because every method id this class uses is
		/// resolved and cached through this one table; a wrong name fails on first use, not at
		/// load.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/injector/net/model/push/notification/SimpleNotification", typeof (SimpleNotification));

		/// <summary>
		/// Raw jclass handle read from the peer table, for callers that need the class reference
		/// rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime resolves instance method lookups through this override, so returning this
		/// class's own table keeps calls bound to SimpleNotification rather than to
		/// java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together tell the runtime where in the hierarchy to
		/// switch between virtual and non-virtual dispatch; both point at this class, so a managed
		/// subclass is told apart from an exact SimpleNotification.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected SimpleNotification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe SimpleNotification ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, for example when the runtime
			// activated this peer from Java, and creating another would leave one Java object
			// without its wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" selects the Java no-argument constructor, and passing GetType() rather than a
			// fixed type lets a managed subclass create its own Java class instead of
			// SimpleNotification.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local reference to the wrapper, which keeps its own
			// handle from it, so the caller must not delete that local reference again.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// The Java constructor runs only after the handle is bound, so any Java code that
			// calls back into managed overrides during construction already finds this peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the delegate for getBody; it stays null until the connector is first asked for it,
		/// and cb_hasBody on the next line plays the same role for hasBody.
		/// </summary>
		static Delegate cb_getBody;
		static Delegate cb_hasBody;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on Body; the runtime calls it when a
		/// Java type derived from a managed subclass registers its native getBody, and it builds
		/// the delegate only on first call.
		/// </summary>
		static Delegate GetGetBodyHandler ()
		{
			if (cb_getBody == null)
				cb_getBody = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBody);
			return cb_getBody;
		}

		/// <summary>
		/// Entry point for Java calls: DoNotTransfer borrows native__this because the Java caller
		/// owns it, reading Body dispatches to any managed override, and the string is returned as
		/// a new Java local reference.
		/// </summary>
		static IntPtr n_GetBody (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed text into a fresh Java string, so later changes on
			// either side do not affect the other.
			return JNIEnv.NewString (__this.Body);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getBody virtually; the key "getBody.()Ljava/lang/String;" is method name plus
		/// JNI signature and must match the Java method exactly, and GetString copies the text and
		/// releases the local reference.
		/// </summary>
		public virtual unsafe string Body {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='SimpleNotification']/method[@name='getBody' and count(parameter)=0]"
			[Register ("getBody", "()Ljava/lang/String;", "GetGetBodyHandler")] get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBody.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as GetGetBodyHandler, but the delegate returns bool, matching the
		/// "()Z" signature of hasBody.
		/// </summary>
		static Delegate GetHasBodyHandler ()
		{
			if (cb_hasBody == null)
				cb_hasBody = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasBody);
			return cb_hasBody;
		}

		/// <summary>
		/// The bool goes straight back to Java as a jboolean, so no reference needs to be created
		/// or released here.
		/// </summary>
		static bool n_HasBody (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasBody;
		}
#pragma warning restore 0169

		/// <summary>
		/// InvokeVirtualBooleanMethod returns a primitive, so unlike Body there is no local
		/// reference to convert or free.
		/// </summary>
		public virtual unsafe bool HasBody {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='SimpleNotification']/method[@name='hasBody' and count(parameter)=0]"
			[Register ("hasBody", "()Z", "GetHasBodyHandler")] get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasBody.()Z", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for hasTitle, filled on first use by GetHasTitleHandler.
		/// </summary>
		static Delegate cb_hasTitle;
#pragma warning disable 0169
		static Delegate GetHasTitleHandler ()
		{
			if (cb_hasTitle == null)
				cb_hasTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasTitle);
			return cb_hasTitle;
		}

		/// <summary>
		/// Borrows the Java reference and reads HasTitle, so an override on a managed subclass
		/// answers the Java call.
		/// </summary>
		static bool n_HasTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasTitle;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads Java hasTitle with signature "()Z"; the value comes straight back as a bool.
		/// </summary>
		public virtual unsafe bool HasTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='SimpleNotification']/method[@name='hasTitle' and count(parameter)=0]"
			[Register ("hasTitle", "()Z", "GetHasTitleHandler")] get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasTitle.()Z", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getTitle, separate from cb_getBody although both delegates share the
		/// Func&lt;IntPtr, IntPtr, IntPtr&gt; shape.
		/// </summary>
		static Delegate cb_getTitle;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitle);
			return cb_getTitle;
		}

		/// <summary>
		/// Returns Title to Java as a newly created Java string local reference, which the Java
		/// caller then owns.
		/// </summary>
		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getTitle and copies the result into a managed string, releasing the local
		/// reference that the call returned.
		/// </summary>
		public virtual unsafe string Title {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='SimpleNotification']/method[@name='getTitle' and count(parameter)=0]"
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")] get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/push/notification/TelvilinNotification", DoNotGenerateAcw=true)]
	public partial class TelvilinNotification : global::Java.Lang.Object {
		/// <summary>
		/// TelvilinNotification exposes only construction here; it has no bound members.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/injector/net/model/push/notification/TelvilinNotification", typeof (TelvilinNotification));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Keeps lookups on this class's own table; with no bound getters here, the table is used
		/// only by the constructor below.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Points dispatch decisions at TelvilinNotification itself, as in every other class here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java TelvilinNotification, such as the one TelvilinPush.Notification
		/// returns through GetObject.
		/// </summary>
		protected TelvilinNotification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe TelvilinNotification ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java creation when a handle already exists, so the object is constructed only
			// once.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the Java no-argument constructor after SetHandle has bound the new object
			// to this wrapper.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/push/notification/TelvilinPush", DoNotGenerateAcw=true)]
	public partial class TelvilinPush : global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.TelvilinData {
		/// <summary>
		/// Declared with "new" so lookups for TelvilinPush resolve against its own Java class and
		/// not the TelvilinData class it derives from.
		/// </summary>
		internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/injector/net/model/push/notification/TelvilinPush", typeof (TelvilinPush));

		/// <summary>
		/// Hides TelvilinData.class_ref, so TelvilinPush.class_ref yields the Java class of
		/// TelvilinPush and not that of its parent.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the TelvilinPush table, so getNotification is resolved on TelvilinPush, while
		/// the inherited getters still use the TelvilinData table they were written against.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Places the dispatch threshold at TelvilinPush, so a managed subclass of TelvilinPush is
		/// detected and calls go to its overrides.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Passes the reference up to TelvilinData, whose base constructor also goes through the
		/// same handle check before creating anything.
		/// </summary>
		protected TelvilinPush (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe TelvilinPush ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call goes to TelvilinData's protected constructor, which creates nothing,
			// so when no handle is set this constructor alone creates the Java object, using the
			// TelvilinPush table and "()V".
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Static fields belong to the declaring class, so this cache is separate from the one that
		/// TelvilinPushResponse keeps under the same name.
		/// </summary>
		static Delegate cb_getNotification;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getNotification on TelvilinPush; it builds the delegate once and returns
		/// the cached instance after that.
		/// </summary>
		static Delegate GetGetNotificationHandler ()
		{
			if (cb_getNotification == null)
				cb_getNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotification);
			return cb_getNotification;
		}

		/// <summary>
		/// Borrows the Java this reference, reads Notification and returns it to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinPush __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinPush> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed wrapper back into a Java reference for the
			// caller; a null Notification yields a null reference.
			return JNIEnv.ToLocalJniHandle (__this.Notification);
		}
#pragma warning restore 0169

		/// <summary>
		/// GetObject reuses or creates the managed wrapper for the returned Java object and takes
		/// over its local reference; a null Java result gives null.
		/// </summary>
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinNotification Notification {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='TelvilinPush']/method[@name='getNotification' and count(parameter)=0]"
			[Register ("getNotification", "()Lcom/telvilin/sdk/injector/net/model/push/notification/TelvilinNotification;", "GetGetNotificationHandler")] get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinNotification> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNotification.()Lcom/telvilin/sdk/injector/net/model/push/notification/TelvilinNotification;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/push/notification/TelvilinPushResponse", DoNotGenerateAcw=true)]
	public partial class TelvilinPushResponse : global::Java.Lang.Object {
		/// <summary>
		/// Table for TelvilinPushResponse; all five of its getters resolve their Java methods
		/// through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/injector/net/model/push/notification/TelvilinPushResponse", typeof (TelvilinPushResponse));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps a Java TelvilinPushResponse that already exists, for example one created on the
		/// Java side and handed to managed code.
		/// </summary>
		protected TelvilinPushResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe TelvilinPushResponse ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once if activation has already bound a Java object, so the response
			// object is never created twice.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate cache for getData; it is filled when GetGetDataHandler is first called.
		/// </summary>
		static Delegate cb_getData;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getData delegate on first request and returns the cached delegate on every
		/// later one.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Handles a Java call to getData on a managed subclass by borrowing native__this and
		/// returning Data as a new local reference.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinPushResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinPushResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Data is declared as TelvilinData. A Java TelvilinPush returned here is wrapped as its
			// bound subclass when the runtime can map its type.
			return JNIEnv.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		/// <summary>
		/// The declared Java return type is TelvilinData, so the signature string must name that
		/// class, even when the object is a TelvilinPush.
		/// </summary>
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.TelvilinData Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='TelvilinPushResponse']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Lcom/telvilin/sdk/injector/net/model/push/model/TelvilinData;", "GetGetDataHandler")] get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.TelvilinData> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getData.()Lcom/telvilin/sdk/injector/net/model/push/model/TelvilinData;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for isContentAvailable, with a bool-returning shape.
		/// </summary>
		static Delegate cb_isContentAvailable;
#pragma warning disable 0169
		static Delegate GetIsContentAvailableHandler ()
		{
			if (cb_isContentAvailable == null)
				cb_isContentAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsContentAvailable);
			return cb_isContentAvailable;
		}

		/// <summary>
		/// Returns the managed IsContentAvailable value to Java directly as a jboolean.
		/// </summary>
		static bool n_IsContentAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinPushResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinPushResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsContentAvailable;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java isContentAvailable with signature "()Z"; the Java method name keeps the is
		/// prefix that the managed property name also carries.
		/// </summary>
		public virtual unsafe bool IsContentAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='TelvilinPushResponse']/method[@name='isContentAvailable' and count(parameter)=0]"
			[Register ("isContentAvailable", "()Z", "GetIsContentAvailableHandler")] get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isContentAvailable.()Z", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for isSimplePush, filled on first use.
		/// </summary>
		static Delegate cb_isSimplePush;
#pragma warning disable 0169
		static Delegate GetIsSimplePushHandler ()
		{
			if (cb_isSimplePush == null)
				cb_isSimplePush = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSimplePush);
			return cb_isSimplePush;
		}

		/// <summary>
		/// Borrows the Java reference and answers isSimplePush from the managed property, so
		/// overrides take effect.
		/// </summary>
		static bool n_IsSimplePush (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinPushResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinPushResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSimplePush;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads Java isSimplePush; as with IsContentAvailable, the result is a primitive and needs
		/// no reference cleanup.
		/// </summary>
		public virtual unsafe bool IsSimplePush {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='TelvilinPushResponse']/method[@name='isSimplePush' and count(parameter)=0]"
			[Register ("isSimplePush", "()Z", "GetIsSimplePushHandler")] get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSimplePush.()Z", this, null);
			}
		}

		/// <summary>
		/// Same name as TelvilinPush.cb_getNotification but a separate static, because it belongs
		/// to TelvilinPushResponse and wraps a callback with a different return class.
		/// </summary>
		static Delegate cb_getNotification;
#pragma warning disable 0169
		/// <summary>
		/// Connector for this class's getNotification, cached on first call like the other
		/// handlers.
		/// </summary>
		static Delegate GetGetNotificationHandler ()
		{
			if (cb_getNotification == null)
				cb_getNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotification);
			return cb_getNotification;
		}

		/// <summary>
		/// Returns the managed SimpleNotification to Java as a new local reference, or a null
		/// reference when Notification is null.
		/// </summary>
		static IntPtr n_GetNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinPushResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.TelvilinPushResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Notification);
		}
#pragma warning restore 0169

		/// <summary>
		/// This Notification is a SimpleNotification, unlike TelvilinPush.Notification, which
		/// returns TelvilinNotification. The Java signature below must keep that return type.
		/// </summary>
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification Notification {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.notification']/class[@name='TelvilinPushResponse']/method[@name='getNotification' and count(parameter)=0]"
			[Register ("getNotification", "()Lcom/telvilin/sdk/injector/net/model/push/notification/SimpleNotification;", "GetGetNotificationHandler")] get {
				// GetObject maps the returned Java object to a SimpleNotification wrapper and
				// takes over the local reference; the returned object must really be a
				// SimpleNotification.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Notification.SimpleNotification> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNotification.()Lcom/telvilin/sdk/injector/net/model/push/notification/SimpleNotification;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

}

namespace Com.Telvilin.Sdk.Injector.Net.Model.Push.Model {
	/// <summary>
	/// <para>Object representing action notification received in push. Action tells what to do when push is pressed or swiped</para>
	/// </summary>
	/// <remarks>
	/// <para>Object representing action notification received in push. Action tells what to do when push is pressed or swiped</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/push/model/ActionNotification", DoNotGenerateAcw=true)]
	public partial class ActionNotification : global::Java.Lang.Object {
		/// <summary>
		/// Table for ActionNotification; the constructor and the Action getter look up their Java
		/// members through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/injector/net/model/push/model/ActionNotification", typeof (ActionNotification));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java ActionNotification without creating a new one; transfer decides
		/// who owns the passed reference.
		/// </summary>
		protected ActionNotification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe ActionNotification ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A bound handle means the Java object already exists, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate cache for getAction on ActionNotification, kept apart from the cache of the
		/// same name in ActionButtons.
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
		/// Handles Java calls to getAction by reading Action on the borrowed peer and returning it
		/// as a local reference.
		/// </summary>
		static IntPtr n_GetAction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.ActionNotification __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.ActionNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Action);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getAction and wraps the returned Java object in the managed Action type,
		/// taking over the local reference; a null result gives null.
		/// </summary>
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Action Action {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.model']/class[@name='ActionNotification']/method[@name='getAction' and count(parameter)=0]"
			[Register ("getAction", "()Lcom/telvilin/sdk/injector/net/model/Action;", "GetGetActionHandler")] get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Action> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAction.()Lcom/telvilin/sdk/injector/net/model/Action;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	/// <summary>
	/// <para>Wrapper object for Telvilin push details</para>
	/// </summary>
	/// <remarks>
	/// <para>Wrapper object for Telvilin push details</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/push/model/TelvilinData", DoNotGenerateAcw=true)]
	public partial class TelvilinData : global::Java.Lang.Object {
		/// <summary>
		/// TelvilinPush hides this table with its own, so code running in TelvilinData members
		/// keeps using this one.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/injector/net/model/push/model/TelvilinData", typeof (TelvilinData));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Also reached from both TelvilinPush constructors, which is why it only wraps a handle
		/// and never creates a Java object.
		/// </summary>
		protected TelvilinData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe TelvilinData ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a handle is already bound, whether through activation or
			// through a subclass.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate cache for getContentType, filled on the first handler request.
		/// </summary>
		static Delegate cb_getContentType;
#pragma warning disable 0169
		static Delegate GetGetContentTypeHandler ()
		{
			if (cb_getContentType == null)
				cb_getContentType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContentType);
			return cb_getContentType;
		}

		/// <summary>
		/// Borrows native__this, reads ContentType and returns the wrapper to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetContentType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.TelvilinData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.TelvilinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ContentType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getContentType and maps the result to the managed ContentType wrapper; its
		/// signature names the ContentType class in the model package.
		/// </summary>
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType ContentType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.model']/class[@name='TelvilinData']/method[@name='getContentType' and count(parameter)=0]"
			[Register ("getContentType", "()Lcom/telvilin/sdk/injector/net/model/ContentType;", "GetGetContentTypeHandler")] get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getContentType.()Lcom/telvilin/sdk/injector/net/model/ContentType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getIssuer; it returns a handle because the Java result is a String.
		/// </summary>
		static Delegate cb_getIssuer;
#pragma warning disable 0169
		static Delegate GetGetIssuerHandler ()
		{
			if (cb_getIssuer == null)
				cb_getIssuer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIssuer);
			return cb_getIssuer;
		}

		/// <summary>
		/// Copies the managed Issuer into a new Java string for the Java caller.
		/// </summary>
		static IntPtr n_GetIssuer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.TelvilinData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.TelvilinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Issuer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads Java getIssuer and copies the string into managed memory, releasing the local
		/// reference afterwards.
		/// </summary>
		public virtual unsafe string Issuer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.model']/class[@name='TelvilinData']/method[@name='getIssuer' and count(parameter)=0]"
			[Register ("getIssuer", "()Ljava/lang/String;", "GetGetIssuerHandler")] get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getIssuer.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getMessageType, filled on the first request.
		/// </summary>
		static Delegate cb_getMessageType;
#pragma warning disable 0169
		static Delegate GetGetMessageTypeHandler ()
		{
			if (cb_getMessageType == null)
				cb_getMessageType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageType);
			return cb_getMessageType;
		}

		/// <summary>
		/// Returns the managed MessageType to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetMessageType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.TelvilinData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.TelvilinData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MessageType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getMessageType and maps the returned object to the managed MessageType
		/// wrapper.
		/// </summary>
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType MessageType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.model']/class[@name='TelvilinData']/method[@name='getMessageType' and count(parameter)=0]"
			[Register ("getMessageType", "()Lcom/telvilin/sdk/injector/net/model/MessageType;", "GetGetMessageTypeHandler")] get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMessageType.()Lcom/telvilin/sdk/injector/net/model/MessageType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

}

namespace Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.Notification {
	/// <summary>
	/// <para>Object containing id of action button, its label and action if pressed</para>
	/// </summary>
	/// <remarks>
	/// <para>Object containing id of action button, its label and action if pressed</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/push/model/notification/ActionButtons", DoNotGenerateAcw=true)]
	public partial class ActionButtons : global::Java.Lang.Object {
		/// <summary>
		/// Table for ActionButtons; its three getters, Action, Identifier and Text, resolve their
		/// Java members through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/injector/net/model/push/model/notification/ActionButtons", typeof (ActionButtons));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java ActionButtons object, such as one the runtime hands over from
		/// Java.
		/// </summary>
		protected ActionButtons (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe ActionButtons ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops before creating the Java object when one is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate cache for getAction on ActionButtons; a static field in this class, so separate
		/// from the one in ActionNotification.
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
		/// Java-to-managed path for getAction: borrows the reference, reads Action and returns it
		/// as a local reference.
		/// </summary>
		static IntPtr n_GetAction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.Notification.ActionButtons __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.Notification.ActionButtons> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Action);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same Java signature as ActionNotification.Action, but resolved through the ActionButtons
		/// table, so it reaches the ActionButtons class.
		/// </summary>
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Action Action {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.model.notification']/class[@name='ActionButtons']/method[@name='getAction' and count(parameter)=0]"
			[Register ("getAction", "()Lcom/telvilin/sdk/injector/net/model/Action;", "GetGetActionHandler")] get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Action> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAction.()Lcom/telvilin/sdk/injector/net/model/Action;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getIdentifier, filled on first use.
		/// </summary>
		static Delegate cb_getIdentifier;
#pragma warning disable 0169
		static Delegate GetGetIdentifierHandler ()
		{
			if (cb_getIdentifier == null)
				cb_getIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentifier);
			return cb_getIdentifier;
		}

		/// <summary>
		/// Returns Identifier to Java as a newly created Java string.
		/// </summary>
		static IntPtr n_GetIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.Notification.ActionButtons __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.Notification.ActionButtons> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Identifier);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads Java getIdentifier and copies it into a managed string, releasing the local
		/// reference.
		/// </summary>
		public virtual unsafe string Identifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.model.notification']/class[@name='ActionButtons']/method[@name='getIdentifier' and count(parameter)=0]"
			[Register ("getIdentifier", "()Ljava/lang/String;", "GetGetIdentifierHandler")] get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getIdentifier.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getText, filled on first use.
		/// </summary>
		static Delegate cb_getText;
#pragma warning disable 0169
		static Delegate GetGetTextHandler ()
		{
			if (cb_getText == null)
				cb_getText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetText);
			return cb_getText;
		}

		/// <summary>
		/// Borrows the Java reference and returns the managed Text as a new Java string local
		/// reference.
		/// </summary>
		static IntPtr n_GetText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.Notification.ActionButtons __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.Notification.ActionButtons> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Text);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getText through the ActionButtons table and returns a managed copy of the
		/// string.
		/// </summary>
		public virtual unsafe string Text {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.push.model.notification']/class[@name='ActionButtons']/method[@name='getText' and count(parameter)=0]"
			[Register ("getText", "()Ljava/lang/String;", "GetGetTextHandler")] get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

} // Com.Telvilin.Sdk.Injector.Net.Model.Push.Model.Notification
