/*
 * Wraps a Java resolver class so that managed code can call its resolve method, which turns a
 * Context, a ContentType and the string contentJson into an Intent, and so that Java can call back
 * into a managed override. Outgoing calls go through Resolve, which converts the arguments to JNI
 * handles and invokes the Java method. Incoming calls arrive at n_Resolve_…, which rebuilds
 * managed wrappers for the arguments and calls the virtual Resolve. The static _members table
 * holds the JNI class reference and method lookups, and both directions use it. The callback
 * delegate is built on first request and then reused.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Resolver.Push {

	/// <summary>
	/// <para>Resolves Telvilin push dynamic content Intent</para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/injector/resolver/push/DynamicContentResolver
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/resolver/push/DynamicContentResolver", DoNotGenerateAcw = true)]
	public partial class DynamicContentResolver : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref, so code that names this type gets the JNI class of the
		/// resolver instead of java.lang.Object's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper binds. This lets the runtime tell this exact type apart from
		/// managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer states whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected DynamicContentResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/resolver/push/DynamicContentResolver", typeof (DynamicContentResolver));

		static Delegate cb_resolve_Landroid_content_Context_Lcom_telvilin_sdk_injector_net_model_ContentType_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that Java's resolve is routed through when a managed subclass
		/// overrides Resolve. The null check builds it on first use and keeps it in the static
		/// field, so later requests reuse the same instance.
		/// </summary>
		static Delegate GetResolve_Landroid_content_Context_Lcom_telvilin_sdk_injector_net_model_ContentType_Ljava_lang_String_Handler ()
		{
			if (cb_resolve_Landroid_content_Context_Lcom_telvilin_sdk_injector_net_model_ContentType_Ljava_lang_String_ == null)
				cb_resolve_Landroid_content_Context_Lcom_telvilin_sdk_injector_net_model_ContentType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Resolve_Landroid_content_Context_Lcom_telvilin_sdk_injector_net_model_ContentType_Ljava_lang_String_);
			return cb_resolve_Landroid_content_Context_Lcom_telvilin_sdk_injector_net_model_ContentType_Ljava_lang_String_;
		}

		static IntPtr n_Resolve_Landroid_content_Context_Lcom_telvilin_sdk_injector_net_model_ContentType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_contentType, IntPtr native_contentJson)
		{
			// DoNotTransfer is used for every incoming reference because those references belong
			// to the Java caller's frame, and this method must not delete them.
			global::Com.Telvilin.Sdk.Injector.Resolver.Push.DynamicContentResolver __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Resolver.Push.DynamicContentResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType contentType = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType> (native_contentType, JniHandleOwnership.DoNotTransfer);
			string contentJson = JNIEnv.GetString (native_contentJson, JniHandleOwnership.DoNotTransfer);
			// The returned Intent is handed back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Resolve (context, contentType, contentJson));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.resolver.push']/class[@name='DynamicContentResolver']/method[@name='resolve' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.telvilin.sdk.injector.net.model.ContentType'] and parameter[3][@type='java.lang.String']]"
		[Register ("resolve", "(Landroid/content/Context;Lcom/telvilin/sdk/injector/net/model/ContentType;Ljava/lang/String;)Landroid/content/Intent;", "GetResolve_Landroid_content_Context_Lcom_telvilin_sdk_injector_net_model_ContentType_Ljava_lang_String_Handler")]
		public virtual unsafe global::Android.Content.Intent Resolve (global::Android.Content.Context context, global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType contentType, string contentJson)
		{
			// The string becomes a Java local reference before the try, so the finally block can
			// release it whether or not the call throws.
			IntPtr native_contentJson = JNIEnv.NewString (contentJson);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null context or contentType is sent as a zero handle, which Java receives as
				// null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (contentType == null ? IntPtr.Zero : ((global::Java.Lang.Object) contentType).Handle);
				__args [2] = new JniArgumentValue (native_contentJson);
				// Dispatched virtually for this exact type and non-virtually for managed
				// subclasses. As a result, a managed override that calls base.Resolve reaches the
				// Java code instead of re-entering itself through n_Resolve_….
				var __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("resolve.(Landroid/content/Context;Lcom/telvilin/sdk/injector/net/model/ContentType;Ljava/lang/String;)Landroid/content/Intent;", this, __args);
				// TransferLocalRef lets the returned wrapper take over the local reference
				// produced by the call and release it later.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_contentJson);
			}
		}
	}
}
