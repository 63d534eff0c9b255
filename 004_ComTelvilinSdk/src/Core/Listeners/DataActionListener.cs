using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners
{
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/listeners/DataActionListener", DoNotGenerateAcw=true)]
	public abstract class DataActionListener : Java.Lang.Object {
		static global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/core/listeners/DataActionListener", typeof (DataActionListener));

		internal DataActionListener ()
		{
		}

		[global::Android.Runtime.RegisterAttribute ("NULL")]
		public static IDataActionListener Null {
			// The field is read on every access. TransferLocalRef gives the wrapper ownership of
			// the local reference, so it is not freed twice.
			get { return GetObject<IDataActionListener>(_members.StaticFields.GetObjectValue ("NULL.Lcom/telvilin/sdk/core/listeners/DataActionListener;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

	}
}
