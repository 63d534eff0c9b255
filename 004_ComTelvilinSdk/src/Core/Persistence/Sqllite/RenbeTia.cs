/*
 * Exposes Java client-persistence classes to managed code through JNI: DbClient wraps one Java
 * client row object, and ClientTable, with its nested Column and Queries types, holds table
 * metadata, query text and static conversion helpers. Each instance property and static method
 * forwards to a Java method, looked up by name and JNI signature through its class's static
 * JniPeerMembers. Strings are turned into Java strings and back, and every local reference the
 * managed side creates is deleted in a finally block. The static n_ methods carry calls the other
 * way, from Java into the managed virtual properties; each handler method creates its delegate
 * once and caches it. Constructors run StartCreateInstance, SetHandle and FinishCreateInstance in
 * that order, and do nothing when a Java peer already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Persistence.Sqllite {
	/// <summary>
	/// <para>Basic definitions that represents database row</para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/core/persistence/sqllite/DbClient
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/sqllite/DbClient", DoNotGenerateAcw=true)]
	public class DbClient : global::Java.Lang.Object {

		/// <summary>
		/// Member table for the Java class path given here. Every constructor, property and
		/// callback in DbClient looks up its Java method through this object, so the path must
		/// match the Java class exactly or those lookups fail at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/persistence/sqllite/DbClient", typeof (DbClient));

		/// <summary>
		/// Raw JNI class handle taken from the peer member table. ThresholdClass returns it, and it
		/// is the same class that _members uses for its method lookups.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this class's own member table instead of the base
		/// class's table, so the inherited machinery resolves DbClient's Java methods.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the Java.Lang.Object base. Keep both in step with _members if the class is renamed.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DbClient); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value tells the base class whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected DbClient (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		[Register (".ctor", "(JLcom/telvilin/sdk/client/persistence/Client;)V", "")]
		public unsafe DbClient (long id, global::Com.Telvilin.Sdk.Client.Persistence.Client client) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI constructor signature: a long (J) followed by a Client object reference,
			// returning void. It must match the Java constructor exactly, because the lookup uses
			// this string as its key.
			const string __id = "(JLcom/telvilin/sdk/client/persistence/Client;)V";

			// A non-zero handle means a Java peer is already attached to this object. Going on
			// would create a second Java object, so the constructor returns early without using id
			// or client.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Two argument slots on the stack, in the order the signature gives: the long id
			// first, then the client reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (id);
			// A null client is passed to Java as a null reference (IntPtr.Zero) instead of failing
			// here. What the Java constructor then does with it is up to the Java side.
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) client) == null ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
			// Passing GetType() instead of typeof(DbClient) lets the creation step see the real
			// runtime type when this object is a subclass of DbClient.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The local reference from StartCreateInstance is handed to this wrapper
			// (TransferLocalRef). This has to happen before FinishCreateInstance, which runs the
			// constructor against this object's handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for Java's getClient. It is null until GetGetClientHandler
		/// first runs, and that same instance is returned on every later call.
		/// </summary>
		static Delegate cb_getClient;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetGetClientHandler ()
		{
			// Lazy creation: the delegate is built only when it is first requested.
			// JNINativeWrapper wraps n_GetClient, whose three IntPtr parts are the JNI
			// environment, the Java this, and the returned object handle.
			if (cb_getClient == null)
				cb_getClient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClient);
			return cb_getClient;
		}

		/// <summary>
		/// Runs when Java calls getClient on an object whose managed wrapper handles the call. It
		/// finds the wrapper for the Java this without taking ownership of that reference, reads
		/// the virtual Client property, and hands the result back to Java as a handle.
		/// </summary>
		static IntPtr n_GetClient (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a local reference as the return value, so the managed Client is turned
			// into a new local JNI handle instead of being returned as a managed object.
			return JNIEnv.ToLocalJniHandle (__this.Client);
		}

		/// <summary>
		/// Read-only view of the Java object's client, fetched on every read through a virtual call
		/// to getClient. There is no setter, so the client is fixed by the constructor argument or
		/// by whatever the Java side does.
		/// </summary>
		public virtual unsafe global::Com.Telvilin.Sdk.Client.Persistence.Client Client {
			[global::Android.Runtime.Register ("getClient", "()Lcom/telvilin/sdk/client/persistence/Client;", "GetGetClientHandler")]
			get {
				const string __id = "getClient.()Lcom/telvilin/sdk/client/persistence/Client;";
				// The returned local reference is transferred to GetObject, which produces the
				// managed Client wrapper and takes over that reference.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Client> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getCustomEmail callback. It is filled on first use by
		/// GetGetCustomEmailHandler, following the same pattern as cb_getClient.
		/// </summary>
		static Delegate cb_getCustomEmail;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetGetCustomEmailHandler ()
		{
			// Built only once. Later calls return the same delegate from the static field.
			if (cb_getCustomEmail == null)
				cb_getCustomEmail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomEmail);
			return cb_getCustomEmail;
		}

		/// <summary>
		/// Java-to-managed path for getCustomEmail: reads the managed CustomEmail property and
		/// returns a new Java string built from it.
		/// </summary>
		static IntPtr n_GetCustomEmail (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a Java string holding the managed value, so Java receives its own
			// string object instead of a view of the managed one.
			return JNIEnv.NewString (__this.CustomEmail);
		}

		/// <summary>
		/// Cached delegate for the setCustomEmail callback. The Action signature carries the new
		/// value as a third handle and returns nothing.
		/// </summary>
		static Delegate cb_setCustomEmail_Ljava_lang_String_;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetSetCustomEmail_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomEmail_Ljava_lang_String_ == null)
				cb_setCustomEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomEmail_Ljava_lang_String_);
			return cb_setCustomEmail_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setCustomEmail. The argument reference belongs to the Java
		/// caller, so both the wrapper lookup and the string read use DoNotTransfer and delete
		/// nothing.
		/// </summary>
		static void n_SetCustomEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customEmail)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string before it is assigned, so the property
			// setter never works with the raw JNI handle.
			string customEmail = JNIEnv.GetString (native_customEmail, JniHandleOwnership.DoNotTransfer);
			__this.CustomEmail = customEmail;
		}

		/// <summary>
		/// Read and write access to the Java object's custom email. Each access is a fresh virtual
		/// JNI call; nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe string CustomEmail {
			[global::Android.Runtime.Register ("getCustomEmail", "()Ljava/lang/String;", "GetGetCustomEmailHandler")]
			get {
				const string __id = "getCustomEmail.()Ljava/lang/String;";
				// The returned local reference is transferred to GetString, which copies the text
				// into a managed string and releases that reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
			[Register ("setCustomEmail", "(Ljava/lang/String;)V", "GetSetCustomEmail_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustomEmail.(Ljava/lang/String;)V";
				// Creates a local Java string reference from value. This method owns that
				// reference and must delete it.
				IntPtr native_customEmail = JNIEnv.NewString (value);
				// The try/finally makes sure the local reference is deleted even when the Java
				// setter throws.
				try {
					// One argument slot on the stack for the single String parameter in the
					// signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_customEmail);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Without this delete, each set would leave a local reference behind. Many
					// sets on one thread within a single native frame could then fill the JNI
					// local reference table.
					JNIEnv.DeleteLocalRef (native_customEmail);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getCustomIdentifier callback. It works the same way as the
		/// custom email getter.
		/// </summary>
		static Delegate cb_getCustomIdentifier;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetGetCustomIdentifierHandler ()
		{
			// Created only on first request; every later request returns the cached instance.
			if (cb_getCustomIdentifier == null)
				cb_getCustomIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomIdentifier);
			return cb_getCustomIdentifier;
		}

		/// <summary>
		/// Java-to-managed path for getCustomIdentifier: reads the managed property and returns it
		/// to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetCustomIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CustomIdentifier);
		}

		/// <summary>
		/// Cached delegate for the setCustomIdentifier callback.
		/// </summary>
		static Delegate cb_setCustomIdentifier_Ljava_lang_String_;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetSetCustomIdentifier_Ljava_lang_String_Handler ()
		{
			// Same lazy creation as the other handlers, wrapping the three-handle setter callback.
			if (cb_setCustomIdentifier_Ljava_lang_String_ == null)
				cb_setCustomIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomIdentifier_Ljava_lang_String_);
			return cb_setCustomIdentifier_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setCustomIdentifier. It copies the Java argument into a managed
		/// string without taking ownership, then assigns the virtual property.
		/// </summary>
		static void n_SetCustomIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customIdentifier)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string customIdentifier = JNIEnv.GetString (native_customIdentifier, JniHandleOwnership.DoNotTransfer);
			__this.CustomIdentifier = customIdentifier;
		}

		/// <summary>
		/// Read and write access to the Java object's custom identifier. The getter and setter
		/// follow the same ownership rules as CustomEmail.
		/// </summary>
		public virtual unsafe string CustomIdentifier {
			[global::Android.Runtime.Register ("getCustomIdentifier", "()Ljava/lang/String;", "GetGetCustomIdentifierHandler")]
			get {
				const string __id = "getCustomIdentifier.()Ljava/lang/String;";
				// The result reference is transferred, so GetString releases it after copying the
				// text.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
			[Register ("setCustomIdentifier", "(Ljava/lang/String;)V", "GetSetCustomIdentifier_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustomIdentifier.(Ljava/lang/String;)V";
				// Local Java string created for the argument and owned by this setter until the
				// finally block.
				IntPtr native_customIdentifier = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_customIdentifier);
					// Void virtual call with the single string argument. The local reference is
					// still alive at this point and is deleted only afterwards.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted in finally so that a failed Java call does not leave the reference
					// behind.
					JNIEnv.DeleteLocalRef (native_customIdentifier);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the hasCustomEmail callback. Its Func returns bool directly, because
		/// a JNI boolean needs no handle conversion.
		/// </summary>
		static Delegate cb_hasCustomEmail;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetHasCustomEmailHandler ()
		{
			// Built on the first request and reused after that.
			if (cb_hasCustomEmail == null)
				cb_hasCustomEmail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasCustomEmail);
			return cb_hasCustomEmail;
		}

		/// <summary>
		/// Java-to-managed path for hasCustomEmail: returns the managed HasCustomEmail value as is,
		/// with no string or object conversion.
		/// </summary>
		static bool n_HasCustomEmail (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasCustomEmail;
		}

		/// <summary>
		/// Cached delegate for the hasCustomIdentifier callback.
		/// </summary>
		static Delegate cb_hasCustomIdentifier;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetHasCustomIdentifierHandler ()
		{
			// Lazily created, like the other handlers.
			if (cb_hasCustomIdentifier == null)
				cb_hasCustomIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasCustomIdentifier);
			return cb_hasCustomIdentifier;
		}

		/// <summary>
		/// Java-to-managed path for hasCustomIdentifier. The boolean result passes straight
		/// through.
		/// </summary>
		static bool n_HasCustomIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasCustomIdentifier;
		}

		/// <summary>
		/// Cached delegate for the getId callback. It returns a long, which maps directly to the
		/// JNI jlong type.
		/// </summary>
		static Delegate cb_getId;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetGetIdHandler ()
		{
			// Created once on the first request.
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Java-to-managed path for getId: returns the managed Id as a jlong, with no reference to
		/// manage.
		/// </summary>
		static long n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Id;
		}

		/// <summary>
		/// Cached delegate for the getLogin callback.
		/// </summary>
		static Delegate cb_getLogin;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetGetLoginHandler ()
		{
			// Lazily created and then reused.
			if (cb_getLogin == null)
				cb_getLogin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogin);
			return cb_getLogin;
		}

		/// <summary>
		/// Java-to-managed path for getLogin. It returns a new Java string built from the managed
		/// Login value.
		/// </summary>
		static IntPtr n_GetLogin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Login);
		}

		/// <summary>
		/// Cached delegate for the setLogin callback.
		/// </summary>
		static Delegate cb_setLogin_Ljava_lang_String_;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetSetLogin_Ljava_lang_String_Handler ()
		{
			// Created only the first time it is requested.
			if (cb_setLogin_Ljava_lang_String_ == null)
				cb_setLogin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLogin_Ljava_lang_String_);
			return cb_setLogin_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setLogin. It reads the caller-owned argument without taking
		/// ownership, then assigns the managed Login property.
		/// </summary>
		static void n_SetLogin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_login)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string login = JNIEnv.GetString (native_login, JniHandleOwnership.DoNotTransfer);
			__this.Login = login;
		}

		/// <summary>
		/// Cached delegate for the getPassword callback.
		/// </summary>
		static Delegate cb_getPassword;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetGetPasswordHandler ()
		{
			// Lazily created and then reused.
			if (cb_getPassword == null)
				cb_getPassword = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPassword);
			return cb_getPassword;
		}

		/// <summary>
		/// Java-to-managed path for getPassword: returns the managed Password value to Java as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Password);
		}

		/// <summary>
		/// Cached delegate for the setPassword callback.
		/// </summary>
		static Delegate cb_setPassword_Ljava_lang_String_;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetSetPassword_Ljava_lang_String_Handler ()
		{
			// Created only the first time it is requested.
			if (cb_setPassword_Ljava_lang_String_ == null)
				cb_setPassword_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPassword_Ljava_lang_String_);
			return cb_setPassword_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setPassword. It copies the caller-owned Java string into a
		/// managed string and assigns the property.
		/// </summary>
		static void n_SetPassword_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			__this.Password = password;
		}

		/// <summary>
		/// Cached delegate for the getUuid callback.
		/// </summary>
		static Delegate cb_getUuid;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetGetUuidHandler ()
		{
			// Lazily created and then reused.
			if (cb_getUuid == null)
				cb_getUuid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUuid);
			return cb_getUuid;
		}

		/// <summary>
		/// Java-to-managed path for getUuid: returns the managed Uuid value to Java as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetUuid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Uuid);
		}

		/// <summary>
		/// Cached delegate for the setUuid callback.
		/// </summary>
		static Delegate cb_setUuid_Ljava_lang_String_;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		static Delegate GetSetUuid_Ljava_lang_String_Handler ()
		{
			// Created only the first time it is requested.
			if (cb_setUuid_Ljava_lang_String_ == null)
				cb_setUuid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUuid_Ljava_lang_String_);
			return cb_setUuid_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setUuid. The argument reference stays with Java, and only the
		/// copied text is assigned.
		/// </summary>
		static void n_SetUuid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uuid)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string uuid = JNIEnv.GetString (native_uuid, JniHandleOwnership.DoNotTransfer);
			__this.Uuid = uuid;
		}

		/// <summary>
		/// Read and write access to the Java object's uuid string. The getter and setter use the
		/// same reference handling as the other string properties.
		/// </summary>
		public virtual unsafe string Uuid {
			[global::Android.Runtime.Register ("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler")]
			get {
				const string __id = "getUuid.()Ljava/lang/String;";
				// The transferred result reference is released by GetString once the text has been
				// copied.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
			[Register ("setUuid", "(Ljava/lang/String;)V", "GetSetUuid_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUuid.(Ljava/lang/String;)V";
				// Local Java string for the new uuid, owned here and deleted in the finally block.
				IntPtr native_uuid = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_uuid);
					// Calls Java setUuid with the one argument while its local reference is still
					// valid.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released whether or not the Java call succeeds, so repeated sets do not pile
					// up local references.
					JNIEnv.DeleteLocalRef (native_uuid);
				}
			}
		}

		/// <summary>
		/// Asks the Java object whether a custom email is present. Java decides that rule, and this
		/// getter only returns its boolean.
		/// </summary>
		public virtual unsafe bool HasCustomEmail {
			[global::Android.Runtime.Register ("hasCustomEmail", "()Z", "GetHasCustomEmailHandler")]
			get {
				const string __id = "hasCustomEmail.()Z";
				// A Boolean invoke matches the Z return type in the signature. Using any other
				// invoke kind would not match the Java method's return type.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Asks the Java object whether a custom identifier is present. The result comes straight
		/// from Java's hasCustomIdentifier.
		/// </summary>
		public virtual unsafe bool HasCustomIdentifier {
			[global::Android.Runtime.Register ("hasCustomIdentifier", "()Z", "GetHasCustomIdentifierHandler")]
			get {
				const string __id = "hasCustomIdentifier.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The row id as a long, read from Java getId. It is the value the constructor received as
		/// its first argument whenever Java's getId returns that field.
		/// </summary>
		public virtual unsafe long Id {
			[global::Android.Runtime.Register ("getId", "()J", "GetGetIdHandler")]
			get {
				const string __id = "getId.()J";
				// The Int64 invoke matches the J return type in the signature. A narrower type
				// would not fit a jlong.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Read and write access to the Java object's login string, with the same reference
		/// handling as the other string properties.
		/// </summary>
		public virtual unsafe string Login {
			[global::Android.Runtime.Register ("getLogin", "()Ljava/lang/String;", "GetGetLoginHandler")]
			get {
				const string __id = "getLogin.()Ljava/lang/String;";
				// The local reference is transferred and freed after the text has been copied.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
			[Register ("setLogin", "(Ljava/lang/String;)V", "GetSetLogin_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLogin.(Ljava/lang/String;)V";
				// Local Java string owned by this setter until the finally block.
				IntPtr native_login = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_login);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted even if setLogin throws, so no local reference is left behind.
					JNIEnv.DeleteLocalRef (native_login);
				}
			}
		}

		/// <summary>
		/// Read and write access to the Java object's password string. Each read or write crosses
		/// into Java, and the value is not kept on the managed side.
		/// </summary>
		public virtual unsafe string Password {
			[global::Android.Runtime.Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler")]
			get {
				const string __id = "getPassword.()Ljava/lang/String;";
				// The transferred result reference is released by GetString after copying.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
			[Register ("setPassword", "(Ljava/lang/String;)V", "GetSetPassword_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPassword.(Ljava/lang/String;)V";
				// Local Java string for the new password, owned here.
				IntPtr native_password = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_password);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released in finally regardless of whether the Java call succeeds.
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}
	}
}


namespace Com.Telvilin.Sdk.Core.Persistence.Sqllite.Table {
	/// <summary>
	/// <para>Definition of meta-data for Client table</para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/core/persistence/sqllite/table/ClientTable
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/sqllite/table/ClientTable", DoNotGenerateAcw=true)]
	public class ClientTable : global::Java.Lang.Object {
		/// <summary>
		/// <para>Name of table in database</para>
		/// </summary>
		/// <java-name>
		/// NAME
		/// </java-name>
		[global::Android.Runtime.Register ("NAME")]
		public const string Name = (string) "Client";

		/// <summary>
		/// Member table for the Java ClientTable class. The constructor and the static methods
		/// ParseCursor and both ToContentValues overloads are looked up through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/persistence/sqllite/table/ClientTable", typeof (ClientTable));

		/// <summary>
		/// Raw JNI handle of the ClientTable Java class, returned by ThresholdClass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class at ClientTable's own member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report ClientTable's Java class and managed type to the
		/// base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ClientTable); }
		}

		/// <summary>
		/// Wraps an existing Java ClientTable object; transfer decides who owns the given
		/// reference.
		/// </summary>
		protected ClientTable (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		[Register (".ctor", "()V", "")]
		public unsafe ClientTable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Signature of the Java no-argument constructor.
			const string __id = "()V";

			// Returns early when a Java peer is already attached, so no second Java object is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// No arguments, so null is passed as the argument pointer. The runtime type is passed
			// as in DbClient's constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The wrapper takes over the new local reference before FinishCreateInstance runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.sqllite.table']/class[@name='ClientTable']/method[@name='parseCursor' and count(parameter)=1 and parameter[1][@type='android.database.Cursor']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		[Register ("parseCursor", "(Landroid/database/Cursor;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient> ParseCursor (global::Android.Database.ICursor cursor)
		{
			// Static call to Java parseCursor. Java reads the cursor, and the Java List it returns
			// is exposed here as IList of DbClient.
			const string __id = "parseCursor.(Landroid/database/Cursor;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cursor is passed as a null Java reference; how Java handles it is decided
				// on the Java side.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) cursor) == null ? IntPtr.Zero : ((global::Java.Lang.Object) cursor).Handle);
				// The list's local reference is transferred to the JavaList wrapper, which becomes
				// its owner, so no delete is needed here.
				var __rm = global::Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient>.FromJniHandle (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.sqllite.table']/class[@name='ClientTable']/method[@name='toContentValues' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.client.persistence.Client']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		[Register ("toContentValues", "(Lcom/telvilin/sdk/client/persistence/Client;)Landroid/content/ContentValues;", "")]
		public static unsafe global::Android.Content.ContentValues ToContentValues (global::Com.Telvilin.Sdk.Client.Persistence.Client client)
		{
			// Asks Java to turn a Client into ContentValues. This overload and the DbClient
			// overload share a Java method name and differ only in the parameter type inside the
			// signature string.
			const string __id = "toContentValues.(Lcom/telvilin/sdk/client/persistence/Client;)Landroid/content/ContentValues;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null client is passed as a null reference instead of being rejected on the
				// managed side.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) client) == null ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
				// The returned ContentValues reference is transferred to the managed wrapper
				// created by GetObject.
				var __rm = global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.sqllite.table']/class[@name='ClientTable']/method[@name='toContentValues' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.persistence.sqllite.DbClient']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
		[Register ("toContentValues", "(Lcom/telvilin/sdk/core/persistence/sqllite/DbClient;)Landroid/content/ContentValues;", "")]
		public static unsafe global::Android.Content.ContentValues ToContentValues (global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient client)
		{
			// Overload for a DbClient row. Because the signature names DbClient, it reaches a
			// different Java overload than the one taking Client.
			const string __id = "toContentValues.(Lcom/telvilin/sdk/core/persistence/sqllite/DbClient;)Landroid/content/ContentValues;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is passed through as IntPtr.Zero, the same as in the Client overload.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) client) == null ? IntPtr.Zero : ((global::Java.Lang.Object) client).Handle);
				// Same ownership rule: the wrapper takes over the returned local reference.
				var __rm = global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.sqllite.table']/class[@name='ClientTable']/class[@name='Column']"
		[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/sqllite/table/ClientTable$Column", DoNotGenerateAcw=true)]
		public abstract class Column : global::Java.Lang.Object {
			/// <summary>
			/// <para>Value of column in database</para>
			/// </summary>
			/// <java-name>
			/// CUSTOM_EMAIL
			/// </java-name>
			[global::Android.Runtime.Register ("CUSTOM_EMAIL")]
			public const string CustomEmail = (string) "CustomEmail";
			/// <summary>
			/// <para>Value of column in database</para>
			/// </summary>
			/// <java-name>
			/// CUSTOM_IDENTIFIER
			/// </java-name>
			[global::Android.Runtime.Register ("CUSTOM_IDENTIFIER")]
			public const string CustomIdentifier = (string) "CustomIdentifier";
			/// <summary>
			/// <para>Value of column in database</para>
			/// </summary>
			/// <java-name>
			/// LOGIN
			/// </java-name>
			[global::Android.Runtime.Register ("LOGIN")]
			public const string Login = (string) "Login";
			/// <summary>
			/// <para>Value of column in database</para>
			/// </summary>
			/// <java-name>
			/// PASSWORD
			/// </java-name>
			[global::Android.Runtime.Register ("PASSWORD")]
			public const string Password = (string) "Password";
			/// <summary>
			/// <para>Value of column in database</para>
			/// </summary>
			/// <java-name>
			/// UUID
			/// </java-name>
			[global::Android.Runtime.Register ("UUID")]
			public const string Uuid = (string) "Uuid";
			/// <java-name>
			/// _ID
			/// </java-name>
			[global::Android.Runtime.Register ("_ID")]
			public const string Id = (string) "_id";

			/// <summary>
			/// The internal constructor stops code outside this assembly from deriving from Column.
			/// Together with abstract, Column acts only as a holder for the column-name constants.
			/// </summary>
			internal Column ()
			{
			}
		}

		/// <summary>
		/// <para>
		///  Value of column in database
		/// </para>
		/// </summary>
		/// <java-name>
		/// com/telvilin/sdk/core/persistence/sqllite/table/ClientTable$Column
		/// </java-name>
		[global::System.Obsolete ("Use the 'Column' type. This type will be removed in a future release.")]
		[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/sqllite/table/ClientTable$Column", DoNotGenerateAcw=true)]
		public abstract class ColumnConsts : global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.Table.ClientTable.Column {

			/// <summary>
			/// A private constructor means nothing can derive from or construct ColumnConsts. It
			/// only repeats Column's constants under the same Java class registration.
			/// </summary>
			private ColumnConsts ()
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.sqllite.table']/class[@name='ClientTable']/class[@name='Queries']"
		/// <summary>
		/// <para>Definition of predefined queries associated with Client table</para>
		/// </summary>
		/// <java-name>
		/// com/telvilin/sdk/core/persistence/sqllite/table/ClientTable$Queries
		/// </java-name>
		[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/sqllite/table/ClientTable$Queries", DoNotGenerateAcw=true)]
		public class Queries : global::Java.Lang.Object {

			/// <summary>
			/// Member table for the nested Java Queries class. The constructor and the static query
			/// methods below look up their Java methods through it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/persistence/sqllite/table/ClientTable$Queries", typeof (Queries));

			/// <summary>
			/// Raw JNI handle of the Queries Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base class at the Queries member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report Queries' Java class and managed type to the
			/// base.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Queries); }
			}

			/// <summary>
			/// Wraps an existing Java Queries object; transfer sets who owns the reference.
			/// </summary>
			protected Queries (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
			[Register (".ctor", "()V", "")]
			public unsafe Queries () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Signature of the Java no-argument constructor.
				const string __id = "()V";

				// Returns early when a Java peer is already attached, so no second Java object is
				// created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// No arguments, so a null argument pointer is passed, and the runtime type is
				// passed as in the other constructors.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Takes over the new local reference before the constructor finishes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <java-name>
			/// CREATE_TABLE
			/// </java-name>
			[global::Android.Runtime.Register ("CREATE_TABLE")]
			public const string CreateTable = (string) "CREATE TABLE IF NOT EXISTS Client (_id INTEGER PRIMARY KEY AUTOINCREMENT, Uuid TEXT NOT NULL, CustomIdentifier TEXT NULL, CustomEmail TEXT NULL, Login  TEXT NULL, Password  TEXT NULL);";
			/// <java-name>
			/// DROP_TABLE
			/// </java-name>
			[global::Android.Runtime.Register ("DROP_TABLE")]
			public const string DropTable = (string) "DROP TABLE IF EXISTS Client;";

			/// <summary>
			/// Static text from Java getClients, fetched anew on every read. Unlike CreateTable and
			/// DropTable, it is not a compile-time constant on the managed side.
			/// </summary>
			public static unsafe string Clients {
				[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
				[Register ("getClients", "()Ljava/lang/String;", "GetGetClientsHandler")]
				get {
					const string __id = "getClients.()Ljava/lang/String;";
					try {
						// Static call with no arguments, so the argument pointer is null.
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
						// The result reference is transferred, and GetString copies the text
						// before freeing it.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.sqllite.table']/class[@name='ClientTable']/class[@name='Queries']/method[@name='getClientByLogin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
			[Register ("getClientByLogin", "(Ljava/lang/String;)Ljava/lang/String;", "")]
			public static unsafe string GetClientByLogin (string login)
			{
				// Passes the login to Java getClientByLogin and returns the text Java builds for
				// it. The managed side only converts strings and adds nothing to that text.
				const string __id = "getClientByLogin.(Ljava/lang/String;)Ljava/lang/String;";
				// Local Java string for the login, owned here and deleted in the finally block.
				IntPtr native_login = JNIEnv.NewString (login);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_login);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// The returned string reference is transferred and released once copied.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleted even when the Java call throws.
					JNIEnv.DeleteLocalRef (native_login);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.sqllite.table']/class[@name='ClientTable']/class[@name='Queries']/method[@name='getClientsByCustomIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
			[Register ("getClientsByCustomIdentifier", "(Ljava/lang/String;)Ljava/lang/String;", "")]
			public static unsafe string GetClientsByCustomIdentifier (string customIdentifier)
			{
				// Passes the custom identifier to Java getClientsByCustomIdentifier and returns
				// the resulting text.
				const string __id = "getClientsByCustomIdentifier.(Ljava/lang/String;)Ljava/lang/String;";
				// Local Java string for the identifier, owned until the finally block.
				IntPtr native_customIdentifier = JNIEnv.NewString (customIdentifier);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_customIdentifier);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// The result is copied into a managed string and its reference is released.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleted regardless of whether the call succeeds.
					JNIEnv.DeleteLocalRef (native_customIdentifier);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.sqllite.table']/class[@name='ClientTable']/class[@name='Queries']/method[@name='getClientsById' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "Android support provides rooting assurance")]
			[Register ("getClientsById", "(J)Ljava/lang/String;", "")]
			public static unsafe string GetClientsById (long dbId)
			{
				// Passes a row id to Java getClientsById and returns the resulting text. The id
				// goes across as a plain jlong, so no argument reference is created.
				const string __id = "getClientsById.(J)Ljava/lang/String;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The long fills one argument slot directly, matching the J parameter in the
					// signature.
					__args [0] = new JniArgumentValue (dbId);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// The result reference is transferred and freed after the text has been
					// copied.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
