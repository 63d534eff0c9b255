/*
 * Provides a concrete managed wrapper for Java com.telvilin.sdk.profile.Profile references, with
 * member lookups keyed to that Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Telvilin.Sdk.Profile {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile']/class[@name='Profile']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/Profile", DoNotGenerateAcw=true)]
	internal class ProfileInvoker : global::Com.Telvilin.Sdk.Profile.Profile {
		/// <summary>
		/// Passes the handle and ownership flag straight to Profile, wrapping an existing Java
		/// object.
		/// </summary>
		public ProfileInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{}

		/// <summary>
		/// A plain JniPeerMembers table for the Profile Java class, reported through JniPeerMembers
		/// and ThresholdType.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/profile/Profile", typeof (ProfileInvoker));

		public override  global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}

}
