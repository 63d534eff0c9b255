using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners
{
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/listeners/ActionListener", DoNotGenerateAcw=true)]
	public abstract class ActionListener : Java.Lang.Object {
		static global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/core/listeners/ActionListener", typeof (ActionListener));

		internal ActionListener ()
		{
		}

		[global::Android.Runtime.RegisterAttribute ("NULL")]
		public static IActionListener Null {
			// Each read fetches the static field again. TransferLocalRef hands the local reference
			// to the wrapper, which then owns and releases it.
			get { return GetObject<IActionListener>(_members.StaticFields.GetObjectValue ("NULL.Lcom/telvilin/sdk/core/listeners/ActionListener;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

	}
}
