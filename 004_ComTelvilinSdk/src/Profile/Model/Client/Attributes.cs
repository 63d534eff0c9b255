/*
 * Binds a Java key-value container for string properties. Properties calls the Java getter, which
 * returns a java.util.HashMap, and presents it as an IDictionary of strings. Add converts both
 * arguments to temporary Java strings, calls the Java add method and wraps the Attributes object
 * it returns. Both members have an n_ callback that converts arguments and results between JNI
 * handles and managed values, so Java calls reach managed overrides.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/Attributes", DoNotGenerateAcw=true)]
	public class Attributes : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class path; Properties and Add resolve their Java methods
		/// through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/Attributes", typeof (Attributes));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java handle and managed type to the Java.Lang.Object base, which
		/// uses them when dispatching calls on instances of derived types.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer owns javaReference.
		/// </summary>
		protected Attributes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='Attributes']/constructor[@name='Attributes' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Attributes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Allocates the Java object with "()V", adopts its local reference, then finishes
				// creation on this.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getProperties, built once on the first request.
		/// </summary>
		static Delegate cb_getProperties;
#pragma warning disable 0169
		static Delegate GetGetPropertiesHandler ()
		{
			if (cb_getProperties == null)
				cb_getProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProperties);
			return cb_getProperties;
		}

		static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.Attributes __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.Attributes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary converts the managed dictionary into a JNI local reference for the
			// Java caller.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.Properties);
		}
#pragma warning restore 0169

		/// <summary>
		/// The bound Java return type is HashMap, so the dictionary returned here is a wrapper over
		/// Java-side data.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> Properties {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='Attributes']/method[@name='getProperties' and count(parameter)=0]"
			[Register ("getProperties", "()Ljava/util/HashMap;", "GetGetPropertiesHandler")]
			get {
				try {
					// Calls the Java getProperties method and receives a java.util.HashMap local
					// reference.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getProperties.()Ljava/util/HashMap;", this, null);
					// JavaDictionary takes ownership of the HashMap's local reference and exposes
					// it through the string-to-string IDictionary interface.
					return JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for add, whose name spells out the two String parameters.
		/// </summary>
		static Delegate cb_add_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAdd_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_add_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_add_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Add_Ljava_lang_String_Ljava_lang_String_);
			return cb_add_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed callback for add, resolving the peer and both string arguments from
		/// borrowed handles.
		/// </summary>
		static IntPtr n_Add_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.Attributes __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.Attributes> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the text while leaving the caller's string references alone.
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// Whatever Attributes the managed Add returns goes back to Java as a new local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Add (key, value));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='Attributes']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("add", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/Attributes;", "GetAdd_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.Attributes Add (string key, string value)
		{
			// Both arguments become temporary Java strings that must outlive the call.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				// Passes key and value in signature order and gets back an Attributes local
				// reference.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("add.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/Attributes;", this, __args);
				// The returned Java object is wrapped as an Attributes peer that owns its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.Attributes> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block frees both temporary strings even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

	}
}
