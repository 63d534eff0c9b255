/*
 * Connects the Java OnLocationUpdateListener, whose single onLocationUpdateRequired callback takes
 * no arguments and returns nothing, to C#. IOnLocationUpdateListenerInvoker wraps a Java listener:
 * it checks the handle's class, keeps a global reference to the runtime class, and calls the
 * method through a method ID cached on first use. n_OnLocationUpdateRequired receives calls from
 * Java and forwards them to the C# implementation. IOnLocationUpdateListenerImplementor is a
 * Java-visible listener that turns each callback into a plain .NET EventHandler call.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners
{
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/listeners/OnLocationUpdateListener", DoNotGenerateAcw=true)]
	internal class IOnLocationUpdateListenerInvoker : Java.Lang.Object, IOnLocationUpdateListener {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/core/listeners/OnLocationUpdateListener", typeof (IOnLocationUpdateListenerInvoker));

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

		public static IOnLocationUpdateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<IOnLocationUpdateListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.core.listeners.OnLocationUpdateListener"));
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
		/// Validate runs before the base constructor; the class reference made here backs the
		/// method ID lookup and is released in Dispose.
		/// </summary>
		public IOnLocationUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onLocationUpdateRequired;
#pragma warning disable 0169
		static Delegate GetOnLocationUpdateRequiredHandler ()
		{
			if (cb_onLocationUpdateRequired == null)
				cb_onLocationUpdateRequired = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLocationUpdateRequired);
			return cb_onLocationUpdateRequired;
		}

		/// <summary>
		/// Entry point for Java: finds the listener for native__this without taking its reference
		/// and calls OnLocationUpdateRequired; there are no arguments or result to convert.
		/// </summary>
		static void n_OnLocationUpdateRequired (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Listeners.IOnLocationUpdateListener __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Listeners.IOnLocationUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationUpdateRequired ();
		}
#pragma warning restore 0169

		IntPtr id_onLocationUpdateRequired;
		/// <summary>
		/// The method ID is looked up against class_ref on the first call and then cached; the call
		/// takes no arguments, so no JValue array or local references are needed.
		/// </summary>
		public void OnLocationUpdateRequired ()
		{
			if (id_onLocationUpdateRequired == IntPtr.Zero)
				id_onLocationUpdateRequired = JNIEnv.GetMethodID (class_ref, "onLocationUpdateRequired", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onLocationUpdateRequired);
		}

	}


	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='OnLocationUpdateListener']"
	[Register ("com/telvilin/sdk/core/listeners/OnLocationUpdateListener", "", "Com.Telvilin.Sdk.Core.Listeners.IOnLocationUpdateListenerInvoker")]
	public interface IOnLocationUpdateListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='OnLocationUpdateListener']/method[@name='onLocationUpdateRequired' and count(parameter)=0]"
		[Register ("onLocationUpdateRequired", "()V", "GetOnLocationUpdateRequiredHandler:Com.Telvilin.Sdk.Core.Listeners.IOnLocationUpdateListenerInvoker, RenbeTia")]
		void OnLocationUpdateRequired ();
	}

	/// <summary>
	/// Java-visible listener registered under a mono/ name; it forwards each
	/// onLocationUpdateRequired call to Handler.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("mono/com/telvilin/sdk/core/listeners/OnLocationUpdateListenerImplementor")]
	internal sealed class IOnLocationUpdateListenerImplementor : Java.Lang.Object, IJavaObject, IOnLocationUpdateListener {
		object sender;
		public EventHandler Handler;

		/// <summary>
		/// The Java object is allocated first and runs its ()V constructor only after the C# peer
		/// owns the handle.
		/// </summary>
		public IOnLocationUpdateListenerImplementor (System.Object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/telvilin/sdk/core/listeners/OnLocationUpdateListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnLocationUpdateRequired ()
		{
			// The local copy keeps the null check and the call on the same delegate. Each callback
			// raises Handler with the stored sender and a new empty EventArgs, or does nothing
			// when no handler is attached.
			EventHandler __h = Handler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}
		/// <summary>
		/// True when no delegate is attached to Handler.
		/// </summary>
		internal static bool __IsEmpty (IOnLocationUpdateListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
