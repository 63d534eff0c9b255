/*
 * Concrete type used when a Java SharedPrefsStorage object must be wrapped in managed code, since
 * the abstract class cannot be instantiated; it adds only a member table bound to the same Java
 * class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Persistence.Prefs {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.persistence.prefs']/class[@name='SharedPrefsStorage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/prefs/SharedPrefsStorage", DoNotGenerateAcw=true)]
	internal class SharedPrefsStorageInvoker : SharedPrefsStorage {

		public SharedPrefsStorageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Hides the base table with one whose managed type is the invoker, so ThresholdType
		/// reports this class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/core/persistence/prefs/SharedPrefsStorage", typeof (SharedPrefsStorageInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


	}
}
