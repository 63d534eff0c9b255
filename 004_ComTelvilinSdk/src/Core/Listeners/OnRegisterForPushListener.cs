/*
 * Exposes the static NULL field of the Java OnRegisterForPushListener type as a C#
 * IOnRegisterForPushListener. The abstract class has only an internal constructor, so it cannot be
 * subclassed outside its assembly. The obsolete Consts subclass keeps the older name bound to the
 * same Java type.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners
{
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/listeners/OnRegisterForPushListener", DoNotGenerateAcw=true)]
	public abstract class OnRegisterForPushListener : Java.Lang.Object {
		static global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/core/listeners/OnRegisterForPushListener", typeof (OnRegisterForPushListener));

		internal OnRegisterForPushListener ()
		{
		}

		[global::Android.Runtime.RegisterAttribute ("NULL")]
		public static IOnRegisterForPushListener Null {
			// Every read fetches the static field again through JNI; TransferLocalRef passes the
			// returned local reference to the wrapper it produces.
			get { return GetObject<IOnRegisterForPushListener>(_members.StaticFields.GetObjectValue ("NULL.Lcom/telvilin/sdk/core/listeners/OnRegisterForPushListener;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/core/listeners/OnRegisterForPushListener", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'OnRegisterForPushListener' type. This type will be removed in a future release.")]
	public abstract class OnRegisterForPushListenerConsts : OnRegisterForPushListener {
		OnRegisterForPushListenerConsts ()
			: base ()
		{
		}
	}
}
