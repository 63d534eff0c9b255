/*
 * Exposes the static NULL field of the Java OnLocationUpdateListener type as a C#
 * IOnLocationUpdateListener. The abstract class has only an internal constructor, so it cannot be
 * subclassed outside its assembly. The obsolete Consts subclass keeps the older name pointing at
 * the same Java type.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners
{
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/listeners/OnLocationUpdateListener", DoNotGenerateAcw=true)]
	public abstract class OnLocationUpdateListener : Java.Lang.Object {
		static global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/core/listeners/OnLocationUpdateListener", typeof (OnLocationUpdateListener));

		internal OnLocationUpdateListener ()
		{
		}

		[global::Android.Runtime.RegisterAttribute ("NULL")]
		public static IOnLocationUpdateListener Null {
			// Each read fetches the static field again through JNI and wraps the returned local
			// reference, which TransferLocalRef passes to the resulting object.
			get { return GetObject<IOnLocationUpdateListener>(_members.StaticFields.GetObjectValue ("NULL.Lcom/telvilin/sdk/core/listeners/OnLocationUpdateListener;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/core/listeners/OnLocationUpdateListener", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'OnLocationUpdateListener' type. This type will be removed in a future release.")]
	public abstract class OnLocationUpdateListenerConsts : OnLocationUpdateListener {
		OnLocationUpdateListenerConsts ()
			: base ()
		{
		}
	}
}
