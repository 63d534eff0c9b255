/*
 * Connects the Java listener DataActionListener, whose only callback onDataAction receives one
 * object, to C#. IDataActionListenerInvoker wraps a Java listener so C# can call OnDataAction on
 * it, passing the argument as a temporary local reference. n_OnDataAction_Ljava_lang_Object_
 * handles the opposite direction: it turns the raw handles from Java into C# objects and calls the
 * C# implementation. IDataActionListenerImplementor is a Java-visible object that forwards each
 * callback to a .NET EventHandler as DataActionEventArgs, using the sender fixed at construction.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners
{
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/listeners/DataActionListener", DoNotGenerateAcw=true)]
	internal class IDataActionListenerInvoker : Java.Lang.Object, IDataActionListener {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/core/listeners/DataActionListener", typeof (IDataActionListenerInvoker));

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

		public static IDataActionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<IDataActionListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.core.listeners.DataActionListener"));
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
		/// Validate runs before the base constructor so that a mismatched handle throws instead of
		/// being wrapped; the object's class is then kept as a global reference for method ID
		/// lookups.
		/// </summary>
		public IDataActionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onDataAction_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnDataAction_Ljava_lang_Object_Handler ()
		{
			if (cb_onDataAction_Ljava_lang_Object_ == null)
				cb_onDataAction_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDataAction_Ljava_lang_Object_);
			return cb_onDataAction_Ljava_lang_Object_;
		}

		/// <summary>
		/// Entry point for Java calling onDataAction: both the listener and the argument are looked
		/// up with DoNotTransfer, so Java keeps ownership of the incoming references.
		/// </summary>
		static void n_OnDataAction_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDataAction (p0);
		}
#pragma warning restore 0169

		IntPtr id_onDataAction_Ljava_lang_Object_;
		/// <summary>
		/// Turns p0 into a local JNI reference and packs it into a one-slot stackalloc JValue array
		/// for the single parameter; that local reference is deleted once the Java call returns.
		/// </summary>
		public unsafe void OnDataAction (global::Java.Lang.Object p0)
		{
			if (id_onDataAction_Ljava_lang_Object_ == IntPtr.Zero)
				id_onDataAction_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onDataAction", "(Ljava/lang/Object;)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onDataAction_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}


	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='DataActionListener']"
	[Register ("com/telvilin/sdk/core/listeners/DataActionListener", "", "Com.Telvilin.Sdk.Core.Listeners.IDataActionListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IDataActionListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='DataActionListener']/method[@name='onDataAction' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onDataAction", "(Ljava/lang/Object;)V", "GetOnDataAction_Ljava_lang_Object_Handler:Com.Telvilin.Sdk.Core.Listeners.IDataActionListenerInvoker, RenbeTia")]
		void OnDataAction (Java.Lang.Object p0);
	}

	/// <summary>
	/// Event arguments that carry the object passed to onDataAction, exposed unchanged through P0.
	/// </summary>
	public class DataActionEventArgs : global::System.EventArgs
	{
		global::Java.Lang.Object p0;

		public DataActionEventArgs (global::Java.Lang.Object p0)
		{
			this.p0 = p0;
		}

		public global::Java.Lang.Object P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Java-visible listener registered under a mono/ name; Java holds this object, and each
	/// onDataAction call reaches OnDataAction below.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("mono/com/telvilin/sdk/core/listeners/DataActionListenerImplementor")]
	internal sealed class IDataActionListenerImplementor : Java.Lang.Object, IJavaObject, IDataActionListener {
		object sender;
		public EventHandler<DataActionEventArgs> Handler;

		/// <summary>
		/// StartCreateInstance allocates the Java object and the base constructor takes ownership
		/// of the returned local reference; only then does FinishCreateInstance run the ()V
		/// constructor on the bound handle.
		/// </summary>
		public IDataActionListenerImplementor (System.Object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/telvilin/sdk/core/listeners/DataActionListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnDataAction (global::Java.Lang.Object p0)
		{
			// Handler is copied to a local first, so a change to the field between the null check
			// and the call cannot make it null; with no handler attached the callback is dropped.
			EventHandler<DataActionEventArgs> __h = Handler;
			if (__h != null)
				__h (sender, new DataActionEventArgs (p0));
		}
		/// <summary>
		/// True when no delegate is attached to Handler.
		/// </summary>
		internal static bool __IsEmpty (IDataActionListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
