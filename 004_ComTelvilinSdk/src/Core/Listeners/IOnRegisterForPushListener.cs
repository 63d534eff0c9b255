/*
 * Connects the Java OnRegisterForPushListener, whose single onRegisterForPushRequired callback
 * takes no arguments and returns nothing, to C#. IOnRegisterForPushListenerInvoker wraps a Java
 * listener: it checks the handle's class, keeps a global reference to the runtime class, and calls
 * the method through a method ID cached on first use. n_OnRegisterForPushRequired receives calls
 * from Java and forwards them to the C# implementation. IOnRegisterForPushListenerImplementor is a
 * Java-visible listener that raises a plain .NET EventHandler for each callback.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners
{
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/listeners/OnRegisterForPushListener", DoNotGenerateAcw=true)]
	internal class IOnRegisterForPushListenerInvoker : Java.Lang.Object, IOnRegisterForPushListener {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/core/listeners/OnRegisterForPushListener", typeof (IOnRegisterForPushListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IOnRegisterForPushListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<IOnRegisterForPushListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.core.listeners.OnRegisterForPushListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate rejects handles whose objects lack the Java interface before the base
		/// constructor runs; the global class reference made here is freed in Dispose.
		/// </summary>
		public IOnRegisterForPushListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onRegisterForPushRequired;
#pragma warning disable 0169
		static Delegate GetOnRegisterForPushRequiredHandler ()
		{
			if (cb_onRegisterForPushRequired == null)
				cb_onRegisterForPushRequired = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRegisterForPushRequired);
			return cb_onRegisterForPushRequired;
		}

		/// <summary>
		/// Entry point for Java: finds the listener for native__this with DoNotTransfer, leaving
		/// the reference with Java, and calls OnRegisterForPushRequired.
		/// </summary>
		static void n_OnRegisterForPushRequired (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Listeners.IOnRegisterForPushListener __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Listeners.IOnRegisterForPushListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRegisterForPushRequired ();
		}
#pragma warning restore 0169

		IntPtr id_onRegisterForPushRequired;
		/// <summary>
		/// The method ID is looked up against class_ref on the first call and then cached; with no
		/// parameters the call needs no argument array or local references.
		/// </summary>
		public void OnRegisterForPushRequired ()
		{
			if (id_onRegisterForPushRequired == IntPtr.Zero)
				id_onRegisterForPushRequired = JNIEnv.GetMethodID (class_ref, "onRegisterForPushRequired", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onRegisterForPushRequired);
		}

	}


	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='OnRegisterForPushListener']"
	[Register ("com/telvilin/sdk/core/listeners/OnRegisterForPushListener", "", "Com.Telvilin.Sdk.Core.Listeners.IOnRegisterForPushListenerInvoker")]
	public interface IOnRegisterForPushListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='OnRegisterForPushListener']/method[@name='onRegisterForPushRequired' and count(parameter)=0]"
		[Register ("onRegisterForPushRequired", "()V", "GetOnRegisterForPushRequiredHandler:Com.Telvilin.Sdk.Core.Listeners.IOnRegisterForPushListenerInvoker, RenbeTia")]
		void OnRegisterForPushRequired ();
	}

	/// <summary>
	/// Java-visible listener registered under a mono/ name; it forwards each
	/// onRegisterForPushRequired call to Handler.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("mono/com/telvilin/sdk/core/listeners/OnRegisterForPushListenerImplementor")]
	internal sealed class IOnRegisterForPushListenerImplementor : Java.Lang.Object, IJavaObject, IOnRegisterForPushListener {
		object sender;
		public EventHandler Handler;

		/// <summary>
		/// The Java object is allocated first and runs its ()V constructor only after the C# peer
		/// is bound to the handle.
		/// </summary>
		public IOnRegisterForPushListenerImplementor (System.Object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/telvilin/sdk/core/listeners/OnRegisterForPushListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnRegisterForPushRequired ()
		{
			// Reads Handler once, so the null check and the call use the same delegate; each
			// callback passes the stored sender and a new empty EventArgs, and is dropped when
			// nothing is attached.
			EventHandler __h = Handler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}
		/// <summary>
		/// True when no delegate is attached to Handler.
		/// </summary>
		internal static bool __IsEmpty (IOnRegisterForPushListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
