/*
 * Exposes Java classes of an Android library to managed code: each C# member looks up the matching
 * Java method by name and JNI signature and invokes it through its class's cached JniPeerMembers.
 * Injector is a static facade over the Java injector class, covering setup, classifying and
 * handling push payloads, and loading and showing banners and walkthroughs. Its map-taking calls
 * convert the managed dictionary to a temporary Java map, pass its local reference and delete it
 * in a finally block. SilentCommand and MethodParameter wrap Java instances; their virtual getters
 * call into Java, while their static n_ callbacks let Java reach managed overrides through lazily
 * cached delegates named in the Register attributes.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector
{
	/// <summary>
	/// DoNotGenerateAcw = true means no Android callable wrapper is produced for this type, so the
	/// Java class com/telvilin/sdk/injector/Injector must already exist in the bound Java library
	/// at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/Injector", DoNotGenerateAcw = true)]
	public abstract class Injector : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every member of Injector; it resolves the Java class once and caches method
		/// IDs keyed by the id strings used below, so each id must exactly match a Java method name
		/// and signature or the lookup fails at call time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/Injector", typeof (Injector));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer type that _members resolves,
		/// so no separate class lookup is needed.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the runtime, which compares them with an object's real type when dispatching calls on
		/// managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// incoming JNI reference or leaves it with the caller.
		/// </summary>
		protected Injector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe Injector () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The id "()V" names the no-argument Java constructor.
			const string id = "()V";
			// A handle already exists when the runtime builds this managed peer for a Java object
			// it created itself, so creating a second Java object here would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance creates the Java object for GetType(), which for a managed
			// subclass is that subclass's own Java class; SetHandle must take the local reference
			// before FinishCreateInstance runs the Java constructor on it.
			var instance = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (id, this, null);
		}

		/// <summary>
		/// Reads the static Java getBanners and wraps the returned java.util.List as a managed
		/// IList of TemplateBanner wrappers.
		/// </summary>
		public static unsafe IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> Banners {
			[Register ("getBanners", "()Ljava/util/List;", "GetGetBannersHandler")]
			get {
				// Each id is the Java method name, a dot, then its JNI signature, e.g.
				// "getBanners" plus "()Ljava/util/List;", which lets _members find and cache the
				// method.
				const string id = "getBanners.()Ljava/util/List;";
				var result = _members.StaticMethods.InvokeObjectMethod (id, null);
				// TransferLocalRef hands the local reference from the call to the list wrapper,
				// which then owns it.
				return JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Forwards to the static Java isLoadedWalkthroughUnique and returns its JNI boolean as a
		/// bool.
		/// </summary>
		public static unsafe bool IsLoadedWalkthroughUnique {
			[Register ("isLoadedWalkthroughUnique", "()Z", "GetIsLoadedWalkthroughUniqueHandler")]
			get {
				const string id = "isLoadedWalkthroughUnique.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (id, null);
			}
		}

		/// <summary>
		/// Forwards to the static Java isWalkthroughLoaded; there is no setter, so this state is
		/// only read from Java.
		/// </summary>
		public static unsafe bool IsWalkthroughLoaded {
			[Register ("isWalkthroughLoaded", "()Z", "GetIsWalkthroughLoadedHandler")]
			get {
				const string id = "isWalkthroughLoaded.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (id, null);
			}
		}

		/// <summary>
		/// Returns the Java result of getPushes wrapped as IDataApiCall; the wrapper owns the local
		/// reference.
		/// </summary>
		public static unsafe global::Com.Telvilin.Sdk.Core.Net.IDataApiCall Pushes {
			[Register ("getPushes", "()Lcom/telvilin/sdk/core/net/IDataApiCall;", "GetGetPushesHandler")]
			get {
				const string id = "getPushes.()Lcom/telvilin/sdk/core/net/IDataApiCall;";
				var result = _members.StaticMethods.InvokeObjectMethod (id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Net.IDataApiCall> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// No-argument overload; the two FetchBanners overloads are told apart only by their JNI
		/// signatures in the id strings.
		/// </summary>
		[Register ("fetchBanners", "()V", "")]
		public static unsafe void FetchBanners ()
		{
			const string id = "fetchBanners.()V";
			_members.StaticMethods.InvokeVoidMethod (id, null);
		}

		[Register ("fetchBanners", "(Lcom/telvilin/sdk/core/listeners/DataActionListener;Lcom/telvilin/sdk/core/listeners/DataActionListener;)V", "")]
		public static unsafe void FetchBanners (global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener successListener, global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener errorListener)
		{
			const string id = "fetchBanners.(Lcom/telvilin/sdk/core/listeners/DataActionListener;Lcom/telvilin/sdk/core/listeners/DataActionListener;)V";
			// The argument array lives on the stack, holds exactly two slots in signature order,
			// and is valid only for the duration of this call.
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			// A null listener is passed to Java as a null reference; a non-null listener is cast
			// to Java.Lang.Object, so an implementation that does not derive from it throws
			// InvalidCastException before the call.
			args [0] = new JniArgumentValue (successListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) successListener).Handle);
			args [1] = new JniArgumentValue (errorListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorListener).Handle);
			_members.StaticMethods.InvokeVoidMethod (id, args);
		}

		[Register ("getSilentCommand", "(Ljava/util/Map;)Lcom/telvilin/sdk/injector/SilentCommand;", "")]
		public static unsafe SilentCommand GetSilentCommand (IDictionary<string, string> payload)
		{
			const string id = "getSilentCommand.(Ljava/util/Map;)Lcom/telvilin/sdk/injector/SilentCommand;";
			// The dictionary becomes a new Java map with a local reference owned by this method,
			// not by the Java callee.
			IntPtr nativePayload = JavaDictionary<string, string>.ToLocalJniHandle (payload);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativePayload);
				var result = _members.StaticMethods.InvokeObjectMethod (id, args);
				// The Java result is wrapped as a SilentCommand with TransferLocalRef, so the
				// wrapper owns its reference.
				return global::Java.Lang.Object.GetObject<SilentCommand> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the temporary map's local reference is
				// never leaked.
				JNIEnv.DeleteLocalRef (nativePayload);
			}
		}

		[Register ("getWalkthrough", "()V", "")]
		public static unsafe void GetWalkthrough ()
		{
			const string id = "getWalkthrough.()V";
			_members.StaticMethods.InvokeVoidMethod (id, null);
		}

		/// <summary>
		/// Bundle overload of handlePushPayload; the bundle's own handle is passed without copying
		/// into a new Java object, and null becomes a null reference.
		/// </summary>
		[Register ("handlePushPayload", "(Landroid/os/Bundle;)Z", "")]
		public static unsafe bool HandlePushPayload (global::Android.OS.Bundle bundle)
		{
			const string id = "handlePushPayload.(Landroid/os/Bundle;)Z";
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (bundle == null ? IntPtr.Zero : bundle.Handle);
			return _members.StaticMethods.InvokeBooleanMethod (id, args);
		}

		[Register ("handlePushPayload", "(Ljava/util/Map;)Z", "")]
		public static unsafe bool HandlePushPayload (IDictionary<string, string> pushPayload)
		{
			const string id = "handlePushPayload.(Ljava/util/Map;)Z";
			// Same temporary-map pattern as GetSilentCommand: the local reference is created here
			// and released in finally after the boolean comes back.
			IntPtr nativePayload = JavaDictionary<string, string>.ToLocalJniHandle (pushPayload);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativePayload);
				return _members.StaticMethods.InvokeBooleanMethod (id, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativePayload);
			}
		}

		/// <summary>
		/// Passes four arguments whose types must line up with the signature
		/// "(IZ...;Ljava/lang/String;)V": an int icon resource, a boolean, a listener object and a
		/// string.
		/// </summary>
		[Register ("init", "(IZLcom/telvilin/sdk/core/listeners/OnLocationUpdateListener;Ljava/lang/String;)V", "")]
		public static unsafe void Init (int iconResource, bool injectorAutomatic, global::Com.Telvilin.Sdk.Core.Listeners.IOnLocationUpdateListener locationListener, string notificationChannelName)
		{
			const string id = "init.(IZLcom/telvilin/sdk/core/listeners/OnLocationUpdateListener;Ljava/lang/String;)V";
			// The channel name is copied into a new Java string, whose local reference this method
			// must delete.
			IntPtr nativeChannelName = JNIEnv.NewString (notificationChannelName);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [4];
				args [0] = new JniArgumentValue (iconResource);
				args [1] = new JniArgumentValue (injectorAutomatic);
				// A null location listener goes to Java as a null reference; any other value must
				// derive from Java.Lang.Object for the cast to succeed.
				args [2] = new JniArgumentValue (locationListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) locationListener).Handle);
				args [3] = new JniArgumentValue (nativeChannelName);
				_members.StaticMethods.InvokeVoidMethod (id, args);
			} finally {
				// Frees the Java string after init returns or throws.
				JNIEnv.DeleteLocalRef (nativeChannelName);
			}
		}

		/// <summary>
		/// Like the other is-checks below, converts the payload to a temporary Java map, asks the
		/// static Java method for a boolean, then deletes the map reference.
		/// </summary>
		[Register ("isSilentCommand", "(Ljava/util/Map;)Z", "")]
		public static unsafe bool IsSilentCommand (IDictionary<string, string> pushPayload)
		{
			const string id = "isSilentCommand.(Ljava/util/Map;)Z";
			IntPtr nativePayload = JavaDictionary<string, string>.ToLocalJniHandle (pushPayload);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativePayload);
				return _members.StaticMethods.InvokeBooleanMethod (id, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativePayload);
			}
		}

		/// <summary>
		/// Separate Java method from isSilentCommand with the same signature; both are read
		/// straight from Java with no extra managed logic.
		/// </summary>
		[Register ("isSilentCommandSdk", "(Ljava/util/Map;)Z", "")]
		public static unsafe bool IsSilentCommandSdk (IDictionary<string, string> pushPayload)
		{
			const string id = "isSilentCommandSdk.(Ljava/util/Map;)Z";
			IntPtr nativePayload = JavaDictionary<string, string>.ToLocalJniHandle (pushPayload);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativePayload);
				return _members.StaticMethods.InvokeBooleanMethod (id, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativePayload);
			}
		}

		/// <summary>
		/// Same conversion and cleanup as the other map-based checks; only the Java method name in
		/// the id differs.
		/// </summary>
		[Register ("isTelvilinBanner", "(Ljava/util/Map;)Z", "")]
		public static unsafe bool IsTelvilinBanner (IDictionary<string, string> pushPayload)
		{
			const string id = "isTelvilinBanner.(Ljava/util/Map;)Z";
			IntPtr nativePayload = JavaDictionary<string, string>.ToLocalJniHandle (pushPayload);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativePayload);
				return _members.StaticMethods.InvokeBooleanMethod (id, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativePayload);
			}
		}

		/// <summary>
		/// Returns the Java isTelvilinPush result for the given payload map.
		/// </summary>
		[Register ("isTelvilinPush", "(Ljava/util/Map;)Z", "")]
		public static unsafe bool IsTelvilinPush (IDictionary<string, string> pushPayload)
		{
			const string id = "isTelvilinPush.(Ljava/util/Map;)Z";
			IntPtr nativePayload = JavaDictionary<string, string>.ToLocalJniHandle (pushPayload);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativePayload);
				return _members.StaticMethods.InvokeBooleanMethod (id, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativePayload);
			}
		}

		/// <summary>
		/// Returns the Java isTelvilinSimplePush result for the given payload map.
		/// </summary>
		[Register ("isTelvilinSimplePush", "(Ljava/util/Map;)Z", "")]
		public static unsafe bool IsTelvilinSimplePush (IDictionary<string, string> pushPayload)
		{
			const string id = "isTelvilinSimplePush.(Ljava/util/Map;)Z";
			IntPtr nativePayload = JavaDictionary<string, string>.ToLocalJniHandle (pushPayload);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativePayload);
				return _members.StaticMethods.InvokeBooleanMethod (id, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativePayload);
			}
		}

		/// <summary>
		/// Calls the static Java removeBannerListener; no managed listener reference is kept here,
		/// so nothing on the managed side is cleared.
		/// </summary>
		[Register ("removeBannerListener", "()V", "")]
		public static unsafe void RemoveBannerListener ()
		{
			const string id = "removeBannerListener.()V";
			_members.StaticMethods.InvokeVoidMethod (id, null);
		}

		/// <summary>
		/// Calls the static Java removeWalkthroughListener with no arguments.
		/// </summary>
		[Register ("removeWalkthroughListener", "()V", "")]
		public static unsafe void RemoveWalkthroughListener ()
		{
			const string id = "removeWalkthroughListener.()V";
			_members.StaticMethods.InvokeVoidMethod (id, null);
		}

		/// <summary>
		/// OnBannerListener is a class type, so its Handle is read directly with no cast; null is
		/// passed to Java as a null reference.
		/// </summary>
		[Register ("setOnBannerListener", "(Lcom/telvilin/sdk/injector/callback/OnBannerListener;)V", "")]
		public static unsafe void SetOnBannerListener (global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener listener)
		{
			const string id = "setOnBannerListener.(Lcom/telvilin/sdk/injector/callback/OnBannerListener;)V";
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : listener.Handle);
			_members.StaticMethods.InvokeVoidMethod (id, args);
		}

		/// <summary>
		/// Same pattern as SetOnBannerListener, for the walkthrough listener class.
		/// </summary>
		[Register ("setOnWalkthroughListener", "(Lcom/telvilin/sdk/injector/callback/OnWalkthroughListener;)V", "")]
		public static unsafe void SetOnWalkthroughListener (global::Com.Telvilin.Sdk.Injector.Callback.OnWalkthroughListener listener)
		{
			const string id = "setOnWalkthroughListener.(Lcom/telvilin/sdk/injector/callback/OnWalkthroughListener;)V";
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : listener.Handle);
			_members.StaticMethods.InvokeVoidMethod (id, args);
		}

		/// <summary>
		/// Passes the banner's handle, or a null reference, plus markPresented as a JNI boolean, in
		/// that order.
		/// </summary>
		[Register ("showBanner", "(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;Z)V", "")]
		public static unsafe void ShowBanner (global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner banner, bool markPresented)
		{
			const string id = "showBanner.(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;Z)V";
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (banner == null ? IntPtr.Zero : banner.Handle);
			args [1] = new JniArgumentValue (markPresented);
			_members.StaticMethods.InvokeVoidMethod (id, args);
		}

		/// <summary>
		/// Returns the boolean from the static Java showWalkthrough.
		/// </summary>
		[Register ("showWalkthrough", "()Z", "")]
		public static unsafe bool ShowWalkthrough ()
		{
			const string id = "showWalkthrough.()Z";
			return _members.StaticMethods.InvokeBooleanMethod (id, null);
		}
	}

	/// <summary>
	/// Concrete subclass of the abstract Injector, so a Java Injector instance can still be wrapped
	/// by a managed object; it keeps its own peer members tied to typeof(InjectorInvoker).
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/Injector", DoNotGenerateAcw = true)]
	internal class InjectorInvoker : Injector {

		/// <summary>
		/// The new modifier hides Injector._members for code typed as InjectorInvoker, while the
		/// inherited static calls on Injector keep using the base field.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/injector/Injector", typeof (InjectorInvoker));

		public InjectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}

	/// <summary>
	/// Wraps a Java MethodParameter instance; each getter calls Java virtually, so a Java
	/// subclass's override is what runs.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/MethodParameter", DoNotGenerateAcw = true)]
	public class MethodParameter : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Injector.Net.Exception.IValidable {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/MethodParameter", typeof (MethodParameter));

		/// <summary>
		/// Callback delegates, created on first request by the handler methods and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_getClassName;
		static Delegate cb_getPosition;
		static Delegate cb_getValue;
		static Delegate cb_validate;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MethodParameter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Named in the Register attribute of ClassName; the runtime asks for it when a managed
		/// subclass overrides that getter, so Java calls can be routed to n_GetClassName.
		/// </summary>
		static Delegate GetGetClassNameHandler ()
		{
			if (cb_getClassName == null)
				cb_getClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassName);
			return cb_getClassName;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for native__this without taking its
		/// reference, reads the virtual ClassName, so an override runs, and returns a new Java
		/// string to the caller.
		/// </summary>
		static IntPtr n_GetClassName (IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<MethodParameter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (self.ClassName);
		}

		public virtual unsafe string ClassName {
			[Register ("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
			get {
				const string id = "getClassName.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				// Converts the returned Java string to a managed string and releases its local
				// reference.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null)
				cb_getPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPosition);
			return cb_getPosition;
		}

		/// <summary>
		/// Java-to-managed entry for getPosition; an int crosses JNI directly, so no reference
		/// handling is needed.
		/// </summary>
		static int n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<MethodParameter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Position;
		}

		public virtual unsafe int Position {
			[Register ("getPosition", "()I", "GetGetPositionHandler")]
			get {
				const string id = "getPosition.()I";
				// Calls the Java getPosition virtually on this instance and returns the raw int.
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
		}

		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValue);
			return cb_getValue;
		}

		/// <summary>
		/// Java-to-managed entry for getValue; the managed value is turned into a new local
		/// reference that Java receives.
		/// </summary>
		static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<MethodParameter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (self.Value);
		}

		public virtual unsafe global::Java.Lang.Object Value {
			[Register ("getValue", "()Ljava/lang/Object;", "GetGetValueHandler")]
			get {
				const string id = "getValue.()Ljava/lang/Object;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				// Wraps whatever Java object getValue returns as a plain Java.Lang.Object; callers
				// must cast it themselves to a specific type.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetValidateHandler ()
		{
			if (cb_validate == null)
				cb_validate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Validate);
			return cb_validate;
		}

		/// <summary>
		/// Java-to-managed entry for validate; calls the managed virtual Validate so a managed
		/// override is the one that runs.
		/// </summary>
		static void n_Validate (IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<MethodParameter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Validate ();
		}

		/// <summary>
		/// Calls the Java validate method virtually on this instance; any Java exception it raises
		/// surfaces in managed code.
		/// </summary>
		[Register ("validate", "()V", "GetValidateHandler")]
		public virtual unsafe void Validate ()
		{
			const string id = "validate.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, null);
		}
	}

	/// <summary>
	/// Wraps a Java SilentCommand, as returned by Injector.GetSilentCommand or built with the
	/// public constructor below.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/SilentCommand", DoNotGenerateAcw = true)]
	public class SilentCommand : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Injector.Net.Exception.IValidable {

		/// <summary>
		/// Holds string constants mirroring static fields of the nested Java class; the internal
		/// constructor keeps code outside this assembly from deriving from or creating it.
		/// </summary>
		[global::Android.Runtime.Register ("com/telvilin/sdk/injector/SilentCommand$MethodKeys", DoNotGenerateAcw = true)]
		public abstract class MethodKeys : global::Java.Lang.Object {

			/// <summary>
			/// The Register attribute ties this constant to the Java field GET_LOCATION, and the
			/// value is compiled into callers.
			/// </summary>
			[Register ("GET_LOCATION")]
			public const string GetLocation = "GET_LOCATION";

			internal MethodKeys ()
			{
			}
		}

		/// <summary>
		/// Obsolete alias of MethodKeys; its private constructor means it can never be derived from
		/// or instantiated.
		/// </summary>
		[global::Android.Runtime.Register ("com/telvilin/sdk/injector/SilentCommand$MethodKeys", DoNotGenerateAcw = true)]
		[Obsolete ("Use the 'MethodKeys' type. This type will be removed in a future release.")]
		public abstract class MethodKeysConsts : MethodKeys {

			private MethodKeysConsts ()
			{
			}
		}

		/// <summary>
		/// Per-type peer members for SilentCommand, used by its constructor and its virtual
		/// getters.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/SilentCommand", typeof (SilentCommand));

		static Delegate cb_getClassName;
		static Delegate cb_getMethodName;
		static Delegate cb_getMethodParameterList;
		static Delegate cb_validate;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SilentCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Same creation sequence as the Injector constructor: skip when a handle already exists,
		/// otherwise create the Java object, take its handle, then run the Java constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe SilentCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string id = "()V";
			if (Handle != IntPtr.Zero)
				return;

			var instance = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (id, this, null);
		}

		static Delegate GetGetClassNameHandler ()
		{
			if (cb_getClassName == null)
				cb_getClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassName);
			return cb_getClassName;
		}

		/// <summary>
		/// Returns the managed ClassName to Java as a new string local reference.
		/// </summary>
		static IntPtr n_GetClassName (IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<SilentCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (self.ClassName);
		}

		public virtual unsafe string ClassName {
			[Register ("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
			get {
				const string id = "getClassName.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetMethodNameHandler ()
		{
			if (cb_getMethodName == null)
				cb_getMethodName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMethodName);
			return cb_getMethodName;
		}

		/// <summary>
		/// Java-to-managed entry for getMethodName, following the same peer lookup and string
		/// conversion as n_GetClassName.
		/// </summary>
		static IntPtr n_GetMethodName (IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<SilentCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (self.MethodName);
		}

		/// <summary>
		/// Reads the Java getMethodName result and converts it to a managed string, freeing the
		/// local reference.
		/// </summary>
		public virtual unsafe string MethodName {
			[Register ("getMethodName", "()Ljava/lang/String;", "GetGetMethodNameHandler")]
			get {
				const string id = "getMethodName.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetMethodParameterListHandler ()
		{
			if (cb_getMethodParameterList == null)
				cb_getMethodParameterList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMethodParameterList);
			return cb_getMethodParameterList;
		}

		/// <summary>
		/// Converts the managed parameter list into a Java list reference for the Java caller.
		/// </summary>
		static IntPtr n_GetMethodParameterList (IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<SilentCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<MethodParameter>.ToLocalJniHandle (self.MethodParameterList);
		}

		/// <summary>
		/// Wraps the Java list from getMethodParameterList; each element comes back as a
		/// MethodParameter wrapper.
		/// </summary>
		public virtual unsafe IList<MethodParameter> MethodParameterList {
			[Register ("getMethodParameterList", "()Ljava/util/List;", "GetGetMethodParameterListHandler")]
			get {
				const string id = "getMethodParameterList.()Ljava/util/List;";
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				return JavaList<MethodParameter>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetValidateHandler ()
		{
			if (cb_validate == null)
				cb_validate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Validate);
			return cb_validate;
		}

		/// <summary>
		/// Java-to-managed entry for validate on SilentCommand, dispatching to the managed virtual
		/// Validate.
		/// </summary>
		static void n_Validate (IntPtr jnienv, IntPtr native__this)
		{
			var self = global::Java.Lang.Object.GetObject<SilentCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Validate ();
		}

		/// <summary>
		/// Calls the Java validate virtually on this command; any Java exception it raises surfaces
		/// in managed code.
		/// </summary>
		[Register ("validate", "()V", "GetValidateHandler")]
		public virtual unsafe void Validate ()
		{
			const string id = "validate.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, null);
		}
	}
}
