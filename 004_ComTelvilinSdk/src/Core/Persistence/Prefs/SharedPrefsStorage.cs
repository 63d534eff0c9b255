/*
 * Managed wrapper for an abstract Java storage class that holds an Android SharedPreferences in a
 * protected field. Subclasses read and write that field through JNI and create the Java object
 * with the parameterless constructor; wrapping an existing Java object goes through the handle
 * constructor instead.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Persistence.Prefs {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.prefs']/class[@name='SharedPrefsStorage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/prefs/SharedPrefsStorage", DoNotGenerateAcw=true)]
	public abstract class SharedPrefsStorage : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected SharedPrefsStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/persistence/prefs/SharedPrefsStorage", typeof (SharedPrefsStorage));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.prefs']/class[@name='SharedPrefsStorage']/field[@name='sharedPreferences']"
		[Register ("sharedPreferences")]
		protected global::Android.Content.ISharedPreferences SharedPreferences {
			get {
				const string __id = "sharedPreferences.Landroid/content/SharedPreferences;";
		
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObjectValue returns a local reference, which TransferLocalRef hands to the
				// wrapper so it is released with it.
				return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "sharedPreferences.Landroid/content/SharedPreferences;";
		
			// A new local reference is made for the call and deleted in finally; the Java field
			// keeps its own reference to the object.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.prefs']/class[@name='SharedPrefsStorage']/constructor[@name='SharedPrefsStorage' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe SharedPrefsStorage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and this peer is being
			// attached to it, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// GetType() lets a managed subclass create an instance of its own Java class. The
				// handle is set before FinishCreateInstance runs the Java constructor, so
				// callbacks during construction find this peer.
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args).Handle,
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

	}
}
