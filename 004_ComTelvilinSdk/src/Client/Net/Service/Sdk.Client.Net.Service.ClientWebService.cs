/*
 * Exposes the Java ClientWebService class, a BaseService subtype that also implements
 * IClientWebService, to managed code. Its own operation is the static Instance getter. Each read
 * calls Java getInstance again and returns the result typed as the interface rather than the
 * concrete class. The protected constructor lets the runtime and subclasses wrap an existing Java
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Net.Service
{
	/// <summary>
	/// <para>public class ClientWebService extends <see cref="T:Com.Telvilin.Sdk.Core.Net.Service.BaseService" /> implements <see cref="T:Com.Telvilin.Sdk.Client.Net.Service.IClientWebService" /></para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/client/net/service/ClientWebService
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/net/service/ClientWebService", DoNotGenerateAcw=true)]
	public partial class ClientWebService : global::Com.Telvilin.Sdk.Core.Net.Service.BaseService, global::Com.Telvilin.Sdk.Client.Net.Service.IClientWebService
	{
		internal static new IntPtr class_ref {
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

		/// <summary>
		/// Used to wrap a Java reference that is already held; transfer says whether this peer
		/// becomes its owner.
		/// </summary>
		protected ClientWebService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static unsafe global::Com.Telvilin.Sdk.Client.Net.Service.IClientWebService Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/client/net/service/IClientWebService;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/client/net/service/IClientWebService;";
		try {
					// getInstance takes no arguments, so an empty argument buffer is passed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The result is mapped to the interface type, so callers see IClientWebService
			// whatever concrete Java class getInstance returns.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Net.Service.IClientWebService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
				}
			}
		}

		/// <summary>
		/// Shared lookup table for this class handle and the static getInstance method ID.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/net/service/ClientWebService", typeof (ClientWebService));
	}
}
